// SQL Server stand-in for IxneTor's local database. Not SQL Server: it speaks as much of SQL Server's
// TDS 7.4 protocol as Mono's System.Data.SqlClient needs for IxneTor (PRELOGIN with no encryption,
// LOGIN7, SQL batches, sp_executesql RPCs, result sets, row counts, errors) and hands the SQL to SQLite.
// Of T-SQL it carries over only what SQLite lacks and IxneTor sends: "select top n" and "delete top (n)".
// Usage: SqlServer <port> <database file> <schema script, run when the database file is new>
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

/// <summary>
/// Accepts loopback TCP clients, one background thread each, reads TDS messages, answers prelogin
/// and login with fixed tokens, and runs batch and RPC SQL through one shared SQLite connection,
/// writing any result set as TDS tokens. Column types come from the schema's declared types, read
/// once into Declared at start, after the schema script has run on a new file.
/// </summary>
static class Program
{
	static SqliteConnection Db;
	static readonly Dictionary<string, string> Declared = new Dictionary<string, string>(); // "table.column": its type in the schema
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
	static readonly DateTime Epoch = new DateTime(1900, 1, 1);
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	static void Main(string[] args)
	{
		bool yeni = !File.Exists(args[1]);
		Db = new SqliteConnection("Data Source=" + args[1]);
		Db.Open();
		if (yeni)
		{
			using var cmd = Db.CreateCommand();
			cmd.CommandText = File.ReadAllText(args[2]);
			cmd.ExecuteNonQuery();
		}
		using (SqliteCommand cmd = Db.CreateCommand())
		{
			cmd.CommandText = "select m.name || '.' || c.name, c.type from sqlite_master m, pragma_table_info(m.name) c where m.type = 'table'";
			using SqliteDataReader r = cmd.ExecuteReader();
			while (r.Read()) Declared[r.GetString(0).ToLowerInvariant()] = r.GetString(1).ToLowerInvariant();
		}
		var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + ", database " + args[1]);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	static void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream net = client.GetStream())
		{
			try
			{
				while (true)
				{
					byte[] p = ReadMessage(net, out byte type);
					var w = new BinaryWriter(new MemoryStream());
					if (type == 0x12) // PRELOGIN: version 15.0.2000, ENCRYPT_NOT_SUP, instance ok, no MARS
						w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
					else if (type == 0x10) // LOGIN7: every login is accepted
						Login(w);
					else if (type == 0x01) // SQL batch: ALL_HEADERS, which give their own length, then the text
					{
						int headers = (int)BitConverter.ToUInt32(p, 0);
						Execute(w, Encoding.Unicode.GetString(p, headers, p.Length - headers), new List<SqliteParameter>(), 0xFD);
					}
					else if (type == 0x03)
						Rpc(w, p);
					else if (type == 0x06) // attention: acknowledged
						Done(w, 0xFD, 0x20, 0, 0);
					else
						return;
					Send(net, ((MemoryStream)w.BaseStream).ToArray());
				}
			}
			catch (IOException) { }
		}
	}

	static byte[] ReadMessage(Stream net, out byte type)
	{
		var message = new MemoryStream();
		byte[] header = new byte[8];
		do
		{
			net.ReadExactly(header);
			byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
			net.ReadExactly(body);
			message.Write(body);
		} while ((header[1] & 1) == 0);
		type = header[0];
		return message.ToArray();
	}

	// Tabular response in packets of at most 4096 bytes, the last one marked end of message.
	static void Send(Stream net, byte[] data)
	{
		int packetId = 1;
		for (int at = 0; ; at += 4088)
		{
			int n = Math.Min(4088, data.Length - at);
			bool last = at + n == data.Length;
			net.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)packetId++, 0 });
			net.Write(data, at, n);
			if (last) return;
		}
	}

	static void Login(BinaryWriter w)
	{
		Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
		Token(w, 0xAD, b =>
		{
			b.Write((byte)1); // SQL_TSQL
			b.Write(new byte[] { 0x74, 0, 0, 4 }); // TDS 7.4
			BVarchar(b, "IxneTor SQL Server stand-in");
			b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
		});
		Done(w, 0xFD, 0, 0, 0);
	}

	// sp_executesql: the statement, the parameter list, then the parameters' values.
	static void Rpc(BinaryWriter w, byte[] p)
	{
		int i = (int)BitConverter.ToUInt32(p, 0);
		int nameLength = BitConverter.ToUInt16(p, i);
		// The procedure name or ID is skipped unread, so every RPC runs as sp_executesql, where
		// SQL Server would call the procedure it names; the second parameter, the declaration
		// list, is dropped.
		i += 2 + (nameLength == 0xFFFF ? 2 : nameLength * 2) + 2;
		string sql = null;
		var parameters = new List<SqliteParameter>();
		for (int n = 0; i < p.Length; n++)
		{
			string name = Encoding.Unicode.GetString(p, i + 1, p[i] * 2);
			i += 1 + p[i] * 2 + 1;
			object value = Value(p, ref i);
			if (n == 0) sql = (string)value;
			else if (n > 1) parameters.Add(new SqliteParameter(name, value ?? DBNull.Value));
		}
		Execute(w, sql, parameters, 0xFE);
	}

	// A parameter's TYPE_INFO and value, for the types that IxneTor passes.
	static object Value(byte[] p, ref int i)
	{
		byte type = p[i++];
		if (type == 0xE7) // nvarchar
		{
			int length = BitConverter.ToUInt16(p, i + 7);
			i += 9;
			if (length == 0xFFFF) return null;
			i += length;
			return Encoding.Unicode.GetString(p, i - length, length);
		}
		byte scale = type == 0x6A || type == 0x6C ? p[i + 2] : (byte)0;
		i += type == 0x6A || type == 0x6C ? 3 : 1;
		int n = p[i++];
		int at = i;
		i += n;
		if (n == 0) return null;
		switch (type)
		{
			case 0x26: // intn
				return n == 8 ? BitConverter.ToInt64(p, at) : n == 4 ? BitConverter.ToInt32(p, at) : n == 2 ? BitConverter.ToInt16(p, at) : p[at];
			case 0x24: // uniqueidentifier
				return new Guid(new ReadOnlySpan<byte>(p, at, 16)).ToString();
			case 0x6F: // datetime
				return Epoch.AddDays(BitConverter.ToInt32(p, at)).AddMilliseconds(BitConverter.ToUInt32(p, at + 4) / 0.3).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
			case 0x6A: case 0x6C: // decimal, numeric
				return new decimal(BitConverter.ToInt32(p, at + 1), BitConverter.ToInt32(p, at + 5), BitConverter.ToInt32(p, at + 9), p[at] == 0, scale);
		}
		throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
	}

	static void Execute(BinaryWriter w, string sql, List<SqliteParameter> parameters, byte done)
	{
		// All clients share this one connection under a lock, so unlike SQL Server there is no
		// per-connection session: a transaction one client opens is open for every other.
		lock (Db)
		{
			try
			{
				using SqliteCommand cmd = Db.CreateCommand();
				cmd.CommandText = Translate(sql);
				cmd.Parameters.AddRange(parameters);
				using SqliteDataReader r = cmd.ExecuteReader();
				// Only the reader's first result set is sent, followed by one DONE, where SQL
				// Server sends each statement's results with a DONE for each.
				if (r.FieldCount > 0)
					Done(w, done, 0x10, Rows(w, r), 0xC1);
				else
					Done(w, done, 0x10, r.RecordsAffected, 0);
			}
			catch (Exception ex)
			{
				Token(w, 0xAA, b =>
				{
					// Error numbers are SQLite's error codes, or 50000 for other failures, not SQL
					// Server's message numbers.
					b.Write(ex is SqliteException se ? se.SqliteErrorCode : 50000);
					b.Write((byte)1); // state
					b.Write((byte)16); // class: an error in the statement
					b.Write((ushort)ex.Message.Length);
					b.Write(Encoding.Unicode.GetBytes(ex.Message));
					BVarchar(b, "IxneTor");
					BVarchar(b, "");
					b.Write(1); // line
				});
				Done(w, done, 0x02, 0, 0);
			}
		}
	}

	static string Translate(string sql)
	{
		Match top = Regex.Match(sql, @"^\s*select\s+top\s*\(?\s*(\d+)\s*\)?(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		if (top.Success)
			return "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value;
		Match delete = Regex.Match(sql, @"^\s*delete\s+top\s*\(\s*(\d+)\s*\)\s*(?:from\s+)?(\w+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		if (delete.Success)
			return "delete from " + delete.Groups[2].Value + " where rowid in (select rowid from " + delete.Groups[2].Value + delete.Groups[3].Value + " limit " + delete.Groups[1].Value + ")";
		return sql;
	}

	// COLMETADATA and ROW tokens. A column's SQL Server type comes from its declared type in the
	// schema, or for an expression from the SQLite type of its first value.
	static long Rows(BinaryWriter w, SqliteDataReader r)
	{
		bool row = r.Read();
		DataTable schema = r.GetSchemaTable();
		string[] types = new string[r.FieldCount];
		w.Write((byte)0x81);
		w.Write((ushort)r.FieldCount);
		for (int c = 0; c < r.FieldCount; c++)
		{
			if (!Declared.TryGetValue((schema.Rows[c]["BaseTableName"] + "." + schema.Rows[c]["BaseColumnName"]).ToLowerInvariant(), out types[c]))
			{
				try { types[c] = r.GetDataTypeName(c).ToLowerInvariant(); }
				catch (InvalidOperationException) { types[c] = "text"; }
			}
			w.Write(0); // user type
			w.Write((ushort)1); // nullable
			if (types[c] == "int" || types[c] == "integer")
				w.Write(new byte[] { 0x26, (byte)(types[c] == "int" ? 4 : 8) });
			else if (types[c].StartsWith("decimal"))
				w.Write(new byte[] { 0x6A, 17, 38, Scale(types[c]) });
			else if (types[c] == "datetime")
				w.Write(new byte[] { 0x6F, 8 });
			else if (types[c] == "uniqueidentifier")
				w.Write(new byte[] { 0x24, 16 });
			else if (types[c] == "real")
				w.Write(new byte[] { 0x6D, 8 });
			else
			{
				types[c] = "nvarchar";
				w.Write((byte)0xE7);
				w.Write((ushort)8000);
				w.Write(Collation);
			}
			BVarchar(w, r.GetName(c));
		}
		long count = 0;
		for (; row; row = r.Read(), count++)
		{
			w.Write((byte)0xD1);
			for (int c = 0; c < types.Length; c++)
			{
				object v = r.GetValue(c);
				if (v is DBNull)
				{
					if (types[c] == "nvarchar") w.Write((ushort)0xFFFF); else w.Write((byte)0);
					continue;
				}
				switch (types[c])
				{
					case "int": w.Write((byte)4); w.Write(Convert.ToInt32(v, Inv)); break;
					case "integer": w.Write((byte)8); w.Write(Convert.ToInt64(v, Inv)); break;
					case "real": w.Write((byte)8); w.Write(Convert.ToDouble(v, Inv)); break;
					case "uniqueidentifier": w.Write((byte)16); w.Write(Guid.Parse((string)v).ToByteArray()); break;
					case "datetime":
						DateTime d = DateTime.Parse((string)v, Inv);
						w.Write((byte)8);
						w.Write((d.Date - Epoch).Days);
						w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
						break;
					case "nvarchar":
						byte[] s = Encoding.Unicode.GetBytes(Convert.ToString(v, Inv));
						w.Write((ushort)s.Length);
						w.Write(s);
						break;
					default: // decimal(p,s): sign, then the value times 10^s as a 128-bit integer
						byte scale = Scale(types[c]);
						decimal m = Math.Round(Convert.ToDecimal(v, Inv), scale);
						int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, scale)));
						w.Write((byte)17);
						w.Write((byte)(m < 0 ? 0 : 1));
						w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
						break;
				}
			}
		}
		return count;
	}

	static byte Scale(string type)
	{
		Match m = Regex.Match(type, @",\s*(\d+)");
		return m.Success ? byte.Parse(m.Groups[1].Value) : (byte)0;
	}

	static void Done(BinaryWriter w, byte token, ushort status, long count, ushort command)
	{
		w.Write(token);
		w.Write(status);
		w.Write(command);
		w.Write(count);
	}

	static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
	{
		var b = new BinaryWriter(new MemoryStream());
		body(b);
		byte[] bytes = ((MemoryStream)b.BaseStream).ToArray();
		w.Write(token);
		w.Write((ushort)bytes.Length);
		w.Write(bytes);
	}

	static void BVarchar(BinaryWriter w, string s)
	{
		w.Write((byte)s.Length);
		w.Write(Encoding.Unicode.GetBytes(s));
	}
}
