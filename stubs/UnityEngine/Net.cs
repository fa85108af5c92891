// Stand-in for the Unity engine's network and native calls (WWW, WWWForm, Ping, AssetBundle, AndroidJavaClass): there is no network.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public class AssetBundle : Object { }

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	public sealed class WWW : IDisposable
	{
		readonly int frame = Engine.frameCount;
		public WWW(string url) { this.url = url; }
		public WWW(string url, WWWForm form) : this(url) { }
		public string url { get; }
		/// <summary>
		/// Finishes on the first frame after creation and always fails with "no network", whereas
		/// Unity's WWW finishes only when the request does.
		/// </summary>
		public bool isDone => Engine.frameCount > frame;
		public string error => isDone ? "no network" : null;
		public string text => "";
		public Texture2D texture => null;
		public AssetBundle assetBundle => null;
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
		public void Dispose() { }
	}

	public sealed class Ping
	{
		static IPAddress[] own;
		readonly int frame = Engine.frameCount;
		readonly bool local;

		public Ping(string address)
		{
			own ??= NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses.Select(u => u.Address)).ToArray();
			local = address == "localhost" || IPAddress.TryParse(address, out var ip) && (IPAddress.IsLoopback(ip) || own.Contains(ip));
			this.ip = address;
		}
		public string ip { get; }
		/// <summary>
		/// Only loopback or this machine's own addresses ever finish, a frame later and at 0 ms;
		/// others stay pending forever.
		/// </summary>
		public bool isDone => local && Engine.frameCount > frame;
		public int time => isDone ? 0 : -1;
	}

	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }
		// Answers nothing: default values, and a blank Java object where one is asked for.
		static T Answer<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default;
		public FieldType Get<FieldType>(string fieldName) => Answer<FieldType>();
		public FieldType GetStatic<FieldType>(string fieldName) => Answer<FieldType>();
		public ReturnType Call<ReturnType>(string methodName, params object[] args) => Answer<ReturnType>();
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => Answer<ReturnType>();
		public void CallStatic(string methodName, params object[] args) { }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
