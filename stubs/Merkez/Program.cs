// Stand-in for the Merkez web service WSTanker (SOAP 1.1, document/literal, namespace http://tempuri.org/).
// Not the real service: it answers only the three calls that IxneTor makes, TankerLogin and YakitTurleri
// from the tankers in a data file, and YakitHareketiKaydet by appending the movement to a file.
// A GET on any address answers, as a service's help page does.
// Usage: Merkez <port> <data file, such as Merkez.xml> <movements file>
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

static class Program
{
	static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
	static readonly XNamespace Ns = "http://tempuri.org/";

	static void Main(string[] args)
	{
		XElement merkez = XElement.Load(args[1]);
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("Merkez stand-in on http://127.0.0.1:" + args[0] + "/, movements in " + args[2]);
		while (true)
		{
			HttpListenerContext ctx = listener.GetContext();
			try
			{
				Answer(ctx, merkez, args[2]);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				ctx.Response.StatusCode = 500;
			}
			ctx.Response.Close();
		}
	}

	static void Answer(HttpListenerContext ctx, XElement merkez, string hareketler)
	{
		string body = "WSTanker";
		if (ctx.Request.HttpMethod == "POST")
		{
			XElement call = XElement.Load(ctx.Request.InputStream).Element(Soap + "Body").Elements().First();
			string plaka = (string)call.Element(Ns + "Plaka");
			XElement tanker = merkez.Elements("Tanker").FirstOrDefault(t => (string)t.Attribute("Plaka") == plaka);
			XElement result = new XElement(Ns + (call.Name.LocalName + "Result"));
			switch (call.Name.LocalName)
			{
				case "TankerLogin": // no result for a plate that is not known
					if (tanker == null)
						result = null;
					else
						foreach (string name in new[] { "TankerID", "Plaka", "BayiID", "BayiAdi", "BayiLisansNo", "DagiticiID" })
							result.Add(new XElement(Ns + name, (string)tanker.Attribute(name)));
					break;
				case "YakitTurleri": // one table of the tanker's fuel types, as a DataSet is sent
					var yakitlar = new DataTable("Yakitlar");
					yakitlar.Columns.Add("YakitKodu", typeof(int));
					yakitlar.Columns.Add("YakitAdi", typeof(string));
					yakitlar.Columns.Add("BirimFiyat", typeof(decimal));
					foreach (XElement yakit in tanker == null ? Enumerable.Empty<XElement>() : tanker.Elements("Yakit"))
						yakitlar.Rows.Add((int)yakit.Attribute("YakitKodu"), (string)yakit.Attribute("YakitAdi"), (decimal)yakit.Attribute("BirimFiyat"));
					var ds = new DataSet();
					ds.Tables.Add(yakitlar);
					XDocument schema = new XDocument(), diffgram = new XDocument();
					using (XmlWriter xw = schema.CreateWriter())
						ds.WriteXmlSchema(xw);
					using (XmlWriter xw = diffgram.CreateWriter())
						ds.WriteXml(xw, XmlWriteMode.DiffGram);
					result.Add(schema.Root, diffgram.Root);
					break;
				case "YakitHareketiKaydet":
					string hareket = string.Join(" ", call.Elements().Select(e => e.Name.LocalName + "=" + e.Value));
					File.AppendAllText(hareketler, hareket + "\n");
					result.Value = "1";
					break;
				default:
					throw new NotSupportedException(call.Name.LocalName);
			}
			body = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
				new XElement(Soap + "Body", new XElement(Ns + (call.Name.LocalName + "Response"), result))).ToString(SaveOptions.DisableFormatting);
			ctx.Response.ContentType = "text/xml; charset=utf-8";
		}
		byte[] bytes = Encoding.UTF8.GetBytes(body);
		ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
	}
}
