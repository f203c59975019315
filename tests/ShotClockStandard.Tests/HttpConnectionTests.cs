using System.Net.Sockets;
using System.Text;
using GALRARIX.HttpConnection;
using GALRARIX.HttpRemote2;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class HttpConnectionTests
	{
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
