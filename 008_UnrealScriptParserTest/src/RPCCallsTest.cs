/*
 * Integration test that posts a hand-built GWT RPC request over HTTP to a greeting service at
 * _host and checks the reply. The body is a pipe-separated GWT RPC payload that embeds _host and
 * the argument Test. It is sent with the GWT module-base and permutation headers. A passing reply
 * starts with //OK, followed by a JSON array whose second element holds Hello, Test.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Text;
using System.Net;
using System.IO;
using System.Web.Script.Serialization;
namespace UnrealScriptParserTest
{
	[TestClass]
	public class RPCCallsTest
	{
		private string _host = "http://scriptide.example/scriptidesite/";
		private string _gwtMode = "HostedMode";

		[TestMethod]		
		public void TestGreetingRpcCall() {
			string service = _host + "greet";			
			string content = @"7|0|6|" + _host + "|6710851D93C35B6C6DE9DB7360503E7D|com.selrevik.unrealscriptsite.client.GreetingService|greetServer|java.lang.String/2004016611|Test|1|2|3|4|1|5|6|";
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(service);
			request.Method = "POST";
			request.ContentType = "text/x-gwt-rpc; charset=utf-8";
			request.Headers.Add("X-GWT-Module-Base", _host);
			request.Headers.Add("X-GWT-Permutation", _gwtMode);

			byte[] data = Encoding.UTF8.GetBytes(content);
			// ContentLength must be the byte count of the UTF-8 body and must be set before the
			// request stream is opened.
			request.ContentLength = data.Length;
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(data, 0, data.Length);
			}

			// GetResponse throws a WebException on an error status, so the test then fails before
			// any assertion runs.
			WebResponse response = request.GetResponse();
			using (Stream objStream = response.GetResponseStream())
			{
				Assert.IsNotNull(objStream);
				if (objStream != null)
				{
					string echo = new StreamReader(objStream).ReadToEnd();
					Assert.IsTrue(echo.StartsWith("//OK"));
					// The //OK prefix is removed so that the rest can be deserialized as a JSON
					// array.
					var obj = new JavaScriptSerializer().DeserializeObject(echo.Substring("//OK".Length));
					Assert.AreEqual(((System.Array)((System.Array)obj).GetValue(1)).GetValue(0), (object)"Hello, Test");
				}
			}
		}
	}
}
