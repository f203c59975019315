/*
 * Helpers that send a hand-built HTTP/1.1 request over a loopback socket and return the whole raw
 * reply, shared with the web remote tests. The one test here gives a multipart body straight to a
 * request object, with no socket, and checks that the form parser splits it into named fields with
 * their file names and content types.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;
using GALRARIX.HttpConnection;
using GALRARIX.HttpRemote2;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class HttpConnectionTests
	{
		// Sends one raw request to 127.0.0.1 and reads the reply until the server closes the connection
		internal static string Send(int Port, string Request)
		{
			using (var oClient = new TcpClient("127.0.0.1", Port))
			{
				var oStream = oClient.GetStream();
				byte[] oBytes = Encoding.ASCII.GetBytes(Request);
				oStream.Write(oBytes, 0, oBytes.Length);
				oStream.ReadTimeout = 5000;
				// ReadToEnd returns only when the server closes the connection. A server that
				// keeps it open ends in an IOException once the 5-second read timeout passes.
				return new StreamReader(oStream, Encoding.ASCII).ReadToEnd();
			}
		}

		internal static string Post(int Port, string Path, string Body, string Auth = null)
		{
			// Content-Length is the string length, which matches the byte count only because the
			// request is sent as ASCII. Auth is a "name:password" pair, Base64-encoded for Basic
			// authentication.
			return Send(Port, "POST " + Path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n" + (Auth == null ? "" : "Authorization: Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes(Auth)) + "\r\n") + "Content-Length: " + Body.Length + "\r\n\r\n" + Body);
		}

		[Fact]
		public void MultipartFormParserSplitsTheBodyIntoFields()
		{
			string sBody = "--XyZ\r\n" +
				"Content-Disposition: form-data; name=\"Name\"\r\n\r\n" +
				"Home\r\n" +
				"--XyZ\r\n" +
				"Content-Disposition: form-data; name=\"File\"; filename=\"logo.png\"\r\n" +
				"Content-Type: image/png\r\n\r\n" +
				"PNGDATA\r\n" +
				"--XyZ--\r\n";
			TcpClient oClient = null;
			var oRequest = new HttpServerRequest(ref oClient);
			oRequest.Headers["content-type"] = "multipart/form-data; boundary=XyZ";
			// The same body is given as text and as bytes before the parser reads the request; the
			// header key is lower case.
			oRequest.SetBody(ref sBody);
			oRequest.SetBodyBytes(Encoding.ASCII.GetBytes(sBody));

			var oFields = new MultipartFormParser(oRequest).Fields;

			Assert.Equal(2, oFields.Count);
			Assert.Equal("Home", oFields["Name"].Values[0].ValueAsString);
			Assert.Equal("logo.png", oFields["File"].Values[0].FileName);
			Assert.Equal("image/png", oFields["File"].Values[0].ContentType);
			Assert.Equal("PNGDATA", oFields["File"].Values[0].ValueAsString);
		}
	}
}
