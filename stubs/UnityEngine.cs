// Stand-in for Unity's UnityEngine: only the members the scripts call. Its Java bridge finds C# classes and members by name.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Here a plain class built with new; in Unity, a MonoBehaviour made with new logs a warning
	/// and is on no GameObject.
	/// </summary>
	public class MonoBehaviour {
	}

	public interface ILogger {
		void Log(object message);
	}

	public class Debug {
		public static ILogger logger=new Logger();
	}

	// prints each message on standard output
	public class Logger : ILogger {
		public void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class AndroidJavaObject {
		object obj;

		public AndroidJavaObject(object obj) {
			this.obj=obj;
		}

		public void Call(string methodName, params object[] args) {
			invoke(obj, methodName, args);
		}

		public T Call<T>(string methodName, params object[] args) {
			// Java enums answer name() with their constant's name
			if (obj is Enum && "name"==methodName) {
				return (T)(object)obj.ToString();
			}
			return (T)toCSharp(invoke(obj, methodName, args), typeof(T));
		}

		// the public method of that name that takes that many arguments
		internal static object invoke(object target, string methodName, object[] args) {
			MethodInfo method=target.GetType().GetMethods().First(m => m.Name==methodName && m.GetParameters().Length==args.Length);
			return method.Invoke(target, method.GetParameters().Select((p, i) => toCSharp(args[i], p.ParameterType)).ToArray());
		}

		// a Java object reaches C# as an AndroidJavaObject
		internal static object toCSharp(object value, Type type) {
			return null!=value && typeof(AndroidJavaObject)==type ? new AndroidJavaObject(value) : value;
		}
	}

	public class AndroidJavaClass {
		Type type;

		public AndroidJavaClass(string className) {
			type=Type.GetType(className);
		}

		public T GetStatic<T>(string fieldName) {
			return (T)AndroidJavaObject.toCSharp(type.GetField(fieldName).GetValue(null), typeof(T));
		}
	}

	public class AndroidJavaProxy {
		// the Java interface's name is not needed: calls find methods by name
		public AndroidJavaProxy(string javaInterface) {
		}

		// how the Java side calls the proxy
		public void Invoke(string methodName, object[] args) {
			AndroidJavaObject.invoke(this, methodName, args);
		}
	}
}
