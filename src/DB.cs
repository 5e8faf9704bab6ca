/*
 * Gives the program its local SQL Server database, using the connection string from application
 * settings, and checks whether the central web service answers. Every query method opens its own
 * connection and disposes it before returning, so no connection or transaction spans two calls.
 * Results come back as DataTables that stay usable after the connection closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using IxneTor.Properties;

namespace IxneTor
{
	/// <summary>
	/// Yerel veritabani (SQL Server) islemleri ve Merkez baglanti kontrolu.
	/// </summary>
	public class DB
	{
		private string ConnectionString = Settings.Default.IxneTorConnectionString;

		public DataTable GetDataTable(string Sql)
		{
			DataTable dt = new DataTable();
			using (SqlDataAdapter da = new SqlDataAdapter(Sql, ConnectionString))
			{
				// Fill opens and closes the connection itself, and a database error reaches the
				// caller as SqlException.
				da.Fill(dt);
			}
			return dt;
		}

		public DataTable MyReader(string Sql)
		{
			DataTable dt = new DataTable();
			using (SqlConnection con = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = new SqlCommand(Sql, con))
			{
				con.Open();
				using (SqlDataReader dr = cmd.ExecuteReader())
				{
					dt.Load(dr);
				}
			}
			return dt;
		}

		public int ExecuteNonQuery(string Sql)
		{
			// An empty array adds no parameters, so Sql runs as a plain text command.
			return ExecuteNonQuery(Sql, new SqlParameter[0], true);
		}

		// IsText: true ise Sql metin komutu, degilse sakli yordam adidir.
		public int ExecuteNonQuery(string Sql, SqlParameter[] Parameters, bool IsText)
		{
			using (SqlConnection con = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = new SqlCommand(Sql, con))
			{
				cmd.CommandType = IsText ? CommandType.Text : CommandType.StoredProcedure;
				cmd.Parameters.AddRange(Parameters);
				con.Open();
				return cmd.ExecuteNonQuery();
			}
		}

		public SqlParameter CreateParameter(string Name, object Value)
		{
			return new SqlParameter(Name, Value);
		}

		// Merkez web servisinin adresi kisa surede cevap veriyorsa true.
		public bool InternetExist()
		{
			try
			{
				HttpWebRequest istek = (HttpWebRequest)WebRequest.Create(Settings.Default.IxneTor_WS_WSTanker);
				// Any failure returns false, including a timeout after 3000 ms or an error status.
				istek.Timeout = 3000;
				using (istek.GetResponse())
				{
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
