/*
 * Stand-in for the Unity engine's WWW (namespace UnityEngine): fetches a file:// path or an
 * http(s):// URL in the background; texture decodes the bytes with StbImageSharp.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using StbImageSharp;

namespace UnityEngine
{
	public class WWW
	{
		readonly Task<byte[]> fetch;

		public WWW (string url) { fetch = Task.Run (() => Fetch (url)); }

		static byte[] Fetch (string url)
		{
			Uri uri = new Uri (url);
			if (uri.IsFile)
				return File.ReadAllBytes (uri.LocalPath);
			using (HttpClient client = new HttpClient ())
				return client.GetByteArrayAsync (uri).Result;
		}

		public bool isDone { get { return fetch.IsCompleted; } }

		/// <summary>Null on success; waits for the fetch.</summary>
		public string error {
			get {
				try {
					fetch.Wait ();
					return null;
				} catch (AggregateException e) {
					return e.GetBaseException ().Message;
				}
			}
		}

		public byte[] bytes { get { return error == null ? fetch.Result : new byte[0]; } }

		public Texture2D texture {
			get {
				ImageResult image = ImageResult.FromMemory (bytes, ColorComponents.RedGreenBlueAlpha);
				return new Texture2D (image.Width, image.Height);
			}
		}
	}
}
