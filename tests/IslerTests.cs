using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxneTor.Tests
{
	// Reaches Form1's protected sale method, as the meter's DataReceived would; it does nothing else.
	class SatisFormu : Form1
	{
		public void Tamamla(string kayit) { SatisIsleminiTamamla(kayit); }
	}

	// What IxneTor does, through its own classes, against the stand-ins that stubs/standins.sh starts.
	public class IslerTests
	{
		// A 35-byte sale record as 70 hex characters: bytes 12 to 19 carry 40,50 litres.
		const string Kayit40_50 = "0000000000000000000000000005000400000000000000000000000000000000000000";
		DB db = new DB();

		// The definitions as the user makes them: the definitions dialog, a plate and a port, the button.
		static void Tanimla(string plaka)
		{
			using (frmAyar frm = new frmAyar())
			{
				frm.Show();
				frm.Controls.Find("txtPlaka", true)[0].Text = plaka;
				frm.Controls.Find("txtPort", true)[0].Text = "COM5";
				((Button)frm.Controls.Find("btnKaydet", true)[0]).PerformClick();
			}
		}

		static string Yazi(Form form, string kontrol)
		{
			return form.Controls.Find(kontrol, true)[0].Text;
		}

		object[][] Satirlar(string sql)
		{
			return db.GetDataTable(sql).Rows.Cast<DataRow>().Select(satir => satir.ItemArray).ToArray();
		}

		[Fact]
		public void TanimlamalarMerkezdenPlakayaGoreAlinir()
		{
			Tanimla("06 TNK 15");
			Tanimla("34 TNK 12");

			Assert.Equal(new[] { new object[] { 12, "34 TNK 12", "COM5" } }, Satirlar("Select * from TankerTanim"));
			Assert.Equal(new[] { new object[] { 7, "Yıldız Petrol", "BAY/941-52/30117" } }, Satirlar("Select * from BayiTanim"));
			Assert.Equal(new[] { new object[] { 4, "Motorin", 42.35m }, new object[] { 6, "Kalorifer Yakıtı", 38.10m } }, Satirlar("Select * from Yakitlar order by YakitKodu"));
			using (frmAyar frm = new frmAyar())
				Assert.Equal("COM5", Yazi(frm, "txtPort"));
		}

		[Fact]
		public void SatisKaydiLitreFiyatVeTutarlaSaklanir()
		{
			Tanimla("06 TNK 15");
			db.ExecuteNonQuery("Delete from TankerSatislari");
			using (SatisFormu form = new SatisFormu())
			{
				form.Tamamla(Kayit40_50);

				Assert.Equal("40,5 Litre", Yazi(form, "lblToplamLitre"));
				Assert.Equal("30 TL", Yazi(form, "lblBirimFiyat"));
				Assert.Equal("1215 TL", Yazi(form, "lblToplamTutar"));
			}
			Assert.Equal(new[] { new object[] { "BAY/733-18/20455", "06 TNK 15", 5, 40.50m, 30.00m, 1215.00m, 1, 0 } },
				Satirlar("Select BayiLisansNo,TankerPlaka,YakitKodu,YakitMiktari,YakitBirimFiyati,YakitTutar,OdemeTipi,Kontrol from TankerSatislari"));
		}

		[Fact]
		public void AcilistaTanimlarVeSonSatislarGorunur()
		{
			Tanimla("34 TNK 12");
			db.ExecuteNonQuery("Delete from TankerSatislari");
			using (SatisFormu satis = new SatisFormu())
				satis.Tamamla(Kayit40_50);

			using (Form1 form = new Form1())
			{
				form.Show();
				form.StatusRequest.Abort();
				Durdur(form.Aktarim);
				Durdur(form.ProgramThread);

				Assert.Equal("Yıldız Petrol", Yazi(form, "lblBayiAdi"));
				Assert.Equal("BAY/941-52/30117", Yazi(form, "lbLisans"));
				Assert.Equal("34 TNK 12", Yazi(form, "lblTankerPlaka"));
				Assert.Equal("Motorin", Yazi(form, "lblYakitTuru"));
				Assert.Equal("Merkez Online", Yazi(form, "lblMerkezKontrol"));
				DataTable sonSatislar = (DataTable)((DataGrid)form.Controls.Find("dataGrid1", true)[0]).DataSource;
				Assert.Equal(new object[] { "Motorin", 40.50m, 1715.18m }, sonSatislar.Rows[0].ItemArray);
			}
		}

		// Stops one of Form1's endless loops. An aborted KayitAktarim or ProgramKontrolMetodu sleeps 5
		// minutes in its catch block, and Mono lets no process exit before that: once the thread has taken
		// the abort and sleeps in the catch, Interrupt ends it.
		static void Durdur(Thread dongu)
		{
			dongu.Abort();
			dongu.Join(1000);
			dongu.Interrupt();
		}

		// Runs Form1's upload loop until kalan sales are left and all of them have Kontrol 1, then stops it.
		void Aktar(Form1 form, int kalan)
		{
			Thread aktarim = new Thread(form.KayitAktarim);
			aktarim.Start();
			for (int i = 0; i < 600; i++)
			{
				DataTable satislar = db.GetDataTable("Select Kontrol from TankerSatislari");
				if (satislar.Rows.Count == kalan && satislar.Select("Kontrol = 0").Length == 0)
					break;
				Thread.Sleep(100);
			}
			Durdur(aktarim);
		}

		[Fact]
		public void SatislarMerkezeAktarilir()
		{
			Tanimla("34 TNK 12");
			db.ExecuteNonQuery("Delete from TankerSatislari");
			using (SatisFormu form = new SatisFormu())
			{
				form.Tamamla(Kayit40_50);
				string hareketID = db.GetDataTable("Select HareketID from TankerSatislari").Rows[0][0].ToString();

				Aktar(form, 1);

				Assert.Equal(new[] { new object[] { 1 } }, Satirlar("Select Kontrol from TankerSatislari"));
				string hareketler = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("VERI"), "hareketler.txt"));
				Assert.Contains("HareketID=" + hareketID + " TankerPlaka=34 TNK 12 BayiID=7 TankerID=12 ", hareketler);
				Assert.Contains(" yakitkodu=4 yakitmiktar=40.50 birimfiyat=42.35 tutar=1715.18", hareketler);
			}
		}

		[Fact]
		public void IkiYuzdenFazlaAktarilmamisSatistaOtuzAktarilmisSilinir()
		{
			Tanimla("06 TNK 15");
			db.ExecuteNonQuery("Delete from TankerSatislari");
			using (SatisFormu form = new SatisFormu())
			{
				for (int i = 0; i < 201; i++)
					form.Tamamla(Kayit40_50);

				Aktar(form, 171);
			}
			Assert.Equal(171, db.GetDataTable("Select HareketID from TankerSatislari where Kontrol=1").Rows.Count);
		}

		// The watchdog's kill of the program's other copies spares its own process, which is to
		// start the new copy; this test's process is a copy by name, and the test ends only if it lives.
		[Fact]
		public void BekciKendiSureciniOldurmez()
		{
			Tanimla("34 TNK 12");
			using (SatisFormu form = new SatisFormu())
				form.KillProcess(Process.GetCurrentProcess().ProcessName);
		}

		[Fact]
		public void VeritabaniHatasiSqlExceptionOlurDoner()
		{
			Assert.Throws<SqlException>(() => db.GetDataTable("Select * from OlmayanTablo"));
		}
	}
}
