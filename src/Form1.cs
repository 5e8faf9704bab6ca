/*
 * Runs a fuel-meter form that talks to the meter over a serial port, stores each finished sale in
 * the local TankerSatislari table and forwards unsent sales to a web service. The constructor
 * loads the definition tables and opens the port, and Form1_Load starts four background loops:
 * meter polling, upload every 300000 ms, a recent-sales refresh every 20 s and a process watcher.
 * spSayac_DataReceived reads one-byte replies and 35-byte sale records. The IsUserRequest,
 * IdleControl and endOfDeliveryControl flags are shared between that handler and the polling
 * threads, and they decide which step runs next. Worker threads reach the labels and grid only
 * through the Invoke-based helpers.
 */
#region using directives

using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Text;
using IxneTor.WS;

#endregion

namespace IxneTor
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{

        /// <summary>
        /// Static switch read by updateGrid, which replaces the grid's data only while this is
        /// true.
        /// </summary>
        public static bool updategrid = true;
       /// <summary>
       /// Web service client; KayitAktarim calls YakitHareketiKaydet on it once per unsent sale
       /// row.
       /// </summary>
       private  WSTanker      ser                = new WSTanker();

		/// <summary>
		/// Set after a "b1" reply ends a delivery. While it is set, a 35-byte record is read, and
		/// each event without one sends 0x41 again.
		/// </summary>
		private bool IsUserRequest = false;
		/// <summary>
		/// Set by idleMethod on each pass; a "61" reply that finds it set stops the IDLE thread and
		/// restarts status polling.
		/// </summary>
		private bool IdleControl = false;
		/// <summary>
		/// Set by statusrequest after each poll it sends, so a "b1" reply counts as a delivery end
		/// only once polling has sent a command.
		/// </summary>
		private bool endOfDeliveryControl = false;
		/// <summary>
		/// Reset to 0 by sifirla before each new polling round.
		/// </summary>
		public int count =  0;
		/// <summary>
		/// The constructor fills these three tables with at most one row each; dtyakit also
		/// supplies the fuel name shown on the form and the YakitTanimlimi check.
		/// </summary>
		public static DataTable dtTanker;
        public static DataTable dtbayi;
        public static DataTable dtyakit;

		/// <summary>
		/// Aktarim runs KayitAktarim, StatusRequest runs statusrequest, and IDLE is the thread that
		/// the "61" reply aborts when IdleControl is set.
		/// </summary>
		public Thread Aktarim;
		public Thread StatusRequest;
		public Thread IDLE;
        /// <summary>
        /// Plate rows from TankerTanim; only the first row is used.
        /// </summary>
        private DataTable DtTankerPlaka;

		/// <summary>
		/// Filled from the first BayiTanim row, shown on the title labels and written into each
		/// saved sale.
		/// </summary>
		private string BayiLisansNo = string.Empty ;
		private string TankerPlaka = string.Empty ;
		private string BayiAdi = string.Empty ;
        private string BirimFiyat = string.Empty;
		private DataTable dtBayiBilgileri;

		#region Variablies

        /// <summary>
        /// Latest 11 sales joined with fuel names, bound to the grid at start-up and re-queried by
        /// sonSatislariCek.
        /// </summary>
        private DataTable dtsonsatislar;
        private Thread _sonSatislar;
        public Thread yeni;
        private System.Windows.Forms.Label lblBayiAdi;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlTitle;
		private System.IO.Ports.SerialPort spSayac;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Label lblToplamLitre;
        private System.Windows.Forms.Label lblToplamTutar;
        private System.Windows.Forms.Label lblSayacDurum;
		private System.Windows.Forms.Label lblBirimFiyat;
		private System.Windows.Forms.Label lblMerkezKontrol;
		private System.Windows.Forms.Label lblTankerPlaka;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Label lblYakitTuru;
        private Label label2;
        private Label lbLisans;
        /// <summary>
        /// Both flags are set by BayiBilgileriTankerPlakaYakitTanim; statusrequest polls the meter
        /// only when both are true.
        /// </summary>
        private bool TankerTanimlimi = false;
        private bool YakitTanimlimi = false;
        private DB db = new DB();
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region delegate
		//delegate for Text Area
		private delegate void SetTextCallBack(string text);
		/// <summary>
		/// Delegate shape used to re-enter updateGrid on the grid's thread.
		/// </summary>
		private delegate void SetGrid(DataTable dt);
		private delegate void updateGridView(DataTable dt);
		/// <summary>
		/// Also used by renkler, because it takes the same single string argument.
		/// </summary>
		private delegate void SetBitmapCallBack(string text);

		#endregion Variablies

		#region Constructor

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            

			// Each query asks for a single row, and only whether a row exists matters here.
			dtTanker  = db.GetDataTable("Select top 1 * from TankerTanim");
            dtbayi    = db.GetDataTable("Select top 1 * from BayiTanim");
            dtyakit  = db.GetDataTable("Select top 1 * from Yakitlar");
		
				// If any definition table is empty, the settings dialog opens modally. Afterwards
				// only dtyakit is re-read, so dtTanker and dtbayi keep their earlier contents.
				if (dtyakit.Rows.Count==0 || dtTanker.Rows.Count==0 || dtbayi.Rows.Count==0)
				{
					MessageBox.Show("Tanimlamalar eksik");
					frmAyar frm = new frmAyar();
					frm.ShowDialog();
					dtyakit = db.GetDataTable("Select top 1 * from Yakitlar");
				}
            
			//Port , date readout from database is containing
			try
			{
               
				// The port name comes from the first TankerTanim row. A failure to read it or to
				// open the port is shown on the meter status line, and SendCommand then sends
				// nothing while the port is closed.
				spSayac.PortName = db.MyReader("Select Port from TankerTanim").Rows[0]["Port"].ToString();
                // With an empty port name the port stays closed, and SendCommand then writes
                // nothing.
                if (!string.IsNullOrEmpty(spSayac.PortName))
                {
                    spSayac.Open();
                }
			}
			catch (Exception ex)
			{
				SetTextlblSayacDurum(ex.Message);
			}

			// get data from BayiTanim, TankerTanim and Yakitlar tables by DataTables

			BayiBilgileriTankerPlakaYakitTanim();
		
			
		}
       
        #endregion Constructor

#region Properties

		private System.Threading.Thread programThread;
        /// <summary>
        /// Holds the thread running ProgramKontrolMetodu, created in Form1_Load.
        /// </summary>
        public System.Threading.Thread ProgramThread
        {
            get { return programThread; }
            set { programThread = value; }
        }

        /// <summary>
        /// Holds the thread running sonSatislariCek, created in Form1_Load.
        /// </summary>
        public Thread SonSatislar
        {
            get
            {
                return _sonSatislar;
            }

            set
            {
                _sonSatislar = value;
            }
        }
        #endregion


		#region Methods

        /// <summary>
        /// Refreshes the recent-sales grid and the server status label every 20000 ms (20 s). The
        /// query runs before the sleep, so the grid shows data up to 20 s old. An exception ends
        /// only that round, and the next one starts 20 s later.
        /// </summary>
        private void sonSatislariCek()
        {
            //Put MerkezKontrol labelinde internetin varlığını ve yokluğunu göstermek için metod
            while (true)
            {
                try
                {
                    //Select the names,quantity and tutar of the petroleum such as Mazut,Akaryakit
                    this.dtsonsatislar = db.GetDataTable("select TOP(11) Yakitlar.YakitAdi,TankerSatislari.YakitMiktari,TankerSatislari.YakitTutar from Yakitlar,TankerSatislari where TankerSatislari.YakitKodu=Yakitlar.YakitKodu order by SatisTarihi desc");
                    Thread.Sleep(20000);
                    updateGrid(dtsonsatislar);

                    // InternetExist runs on this worker thread, and the label text goes through
                    // SetMerkezKontrol so it is set on the form's thread.
                    if (db.InternetExist())
                    {
                        SetMerkezKontrol("Merkez Online");
                    }
                    else
                    {
                        SetMerkezKontrol("Merkez Offline");
                    }
                }
                catch (Exception)
                {
                    Thread.Sleep(20000);
                }
            }
        }


        /// <summary>
        /// Matching is a substring test on ProcessName, so the current process counts as well: "Ab"
        /// matches a process named "Abc".
        /// </summary>
        public bool IsProcessOpen(string name)
        {
            //here we are running through every process
            Process[] Processes = Process.GetProcesses();
            for (int i = 0; i < Processes.Length; i++)
            {
                Process p = Processes[i];
                if (p.ProcessName.Contains(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same substring rule and counts every match, the current process included when
        /// its name matches.
        /// </summary>
        private int OpenProcessCount(string name)
        {
            int count = 0;
            //here we are running through every process
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName.Contains(name))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Kills every process whose name contains the text, except the current one, which is told
        /// apart by process Id.
        /// </summary>
        public void KillProcess(string name)
        {
            //here we are running through every process
            Process[] Processes = Process.GetProcesses();
            for (int i = 0; i < Processes.Length; i++)
            {
                Process p = Processes[i];
                if (p.ProcessName.Contains(name) && p.Id != Process.GetCurrentProcess().Id)
                {
                    p.Kill();
                }
            }
        }

        // arka planda ; ekranda programin acik olmadigini gordugunde programi acan metod

        private void ProgramKontrolMetodu()
        {
            // Every 300000 ms (5 minutes): if no matching process is found, the executable at the
            // fixed path is started. If more than one matches, the others are killed, a new copy
            // is started after the kill so that it survives, and then this process kills itself.
            // An exception adds another 5-minute wait.
            while (true)
            {
                try
                {
                    System.Threading.Thread.Sleep(300000);
                    if (IsProcessOpen("IxneTor") == false)
                        System.Diagnostics.Process.Start(@"C:\Dravidor\IxneTor.exe");
                    else
                    {
                        if (OpenProcessCount("IxneTor") > 1)
                        {
                            KillProcess("IxneTor");
                            System.Diagnostics.Process.Start(@"C:\Dravidor\IxneTor.exe");
                            Process.GetCurrentProcess().Kill();
                        }
                    }
                }
                catch (Exception)
                {
                    Thread.Sleep(300000);
                }
            }
        }

		/// <summary>
		/// Callers check BytesToRead first, so the requested count is already buffered when this
		/// reads it.
		/// </summary>
		protected string ReadData(SerialPort SP , int count)
		{
			//Define a byte Array
			byte[] Data = new byte[count];

			//Read the data
			SP.Read(Data,0,Data.Length);

			//Convert Byte to HEX
			return ByteArrayToHex(Data);
		}

		//Convert BYTE To HEX
		protected string ByteArrayToHex(byte[] ba) 
		{
			// Two lowercase hex characters per byte: bytes 0x0A,0xFF give "0aff", and an empty
			// array gives "".
			StringBuilder hex = new StringBuilder(ba.Length  * 2);
			foreach (byte b in ba)
				hex.AppendFormat ("{0:x2}",b);

			return hex.ToString();

            
		}

		//SendCommand Method
		protected void SendCommand(SerialPort SP ,byte Command)
		{
            // The 100 ms pause comes before every write, so back-to-back commands are spaced at
            // least that far apart.
            System.Threading.Thread.Sleep(100);
            try
            {
                // A closed port makes this a silent no-op; write errors are shown in a message
                // box.
                if (SP.IsOpen)
                {
                    byte[] Bytes = new byte[1];
                    Bytes[0] = Command;
                    SP.Write(Bytes, 0, 1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
			
		}

		//Text Methods
		//Bu method internetin acik olup olmadigini gosterecek
		private void SetMerkezKontrol(string Text)
		{
            // From a worker thread this re-invokes itself through Invoke, which waits until the
            // form's thread has set the label.
            if (this.lblSayacDurum.InvokeRequired)
            {
                //Call The parameter
                SetTextCallBack d = new SetTextCallBack(SetMerkezKontrol);
                //Invoke method
                this.Invoke(d, new object[] { Text });
            }
            else
                this.lblMerkezKontrol.Text = Text;
		}

		/// <summary>
		/// Same marshalling as SetMerkezKontrol, targeting the meter status label.
		/// </summary>
		private void SetTextlblSayacDurum(string Text)
		{
			if(lblSayacDurum.InvokeRequired)
			{
				//Call The parameter
				SetTextCallBack d = new SetTextCallBack(SetTextlblSayacDurum);
				//Invoke method
				this.Invoke(d, new object[]{Text});
			}
			else
				lblSayacDurum.Text  = Text;
		}
		//gonderilecek protokol
		private void Protokol(object sender , string Protokol)
		{
            // Handles the same replies as spSayac_DataReceived, without the picture and colour
            // changes, and only when the protocol string is "Ipt". After a stored record it calls
            // sifirla on the calling thread.
            if (Protokol == "Ipt")
            {
                SerialPort SP = (SerialPort)sender;
                string Satir;

                if (SP.BytesToRead == 1)
                {
                    Satir = ReadData(SP, 1);
                    if (Satir == "b1" && endOfDeliveryControl == true)
                    {
                        StatusRequest.Abort();
                        SendCommand(spSayac,0x31);
                        SetTextlblSayacDurum("satıs islemi tamamlandı");
                        SendCommand(spSayac, 0x41);
                        IsUserRequest = true;
                        endOfDeliveryControl = false;
                    }
                    else if (Satir == "61")
                    {
                        if (IdleControl == true)
                        {
                            IDLE.Abort();
                            IdleControl = false;
                            StatusRequest = new Thread(new ThreadStart(statusrequest));
                            StatusRequest.IsBackground = true;
                            StatusRequest.Start();
                        }
                        SetTextlblSayacDurum("Satışa Hazır");
                    }
                    else if (Satir == "91")
                    {

                        SetTextlblSayacDurum("Satış İşlemi Devam Ediyor...");
                        SetTextTxtBirimFiyat("0");
                        SetTextTxtToplamLitre("0");
                        SetTextTxtToplamTutar("0");
                    }
                    else if (Satir == "71")
                    {
                        SetTextlblSayacDurum("Start Gonderiliyor");
                        SendCommand(spSayac, 0x11);
                    }

                }
                // satis tamamlaninca kaydin hafizaya kaydedilmesi
                if (SP.BytesToRead == 35 && IsUserRequest == true)
                {
                    IsUserRequest = false;
                    string Temp = ReadData(spSayac, 35);
                    
                    SatisIsleminiTamamla(Temp);
                    SendCommand(spSayac, 0xD1);
                    // sifirla restarts polling directly here, where the serial handler does it on
                    // a new thread.
                    sifirla();
                }
                else
                {
                    if (IsUserRequest == true)
                    {
                        SendCommand(spSayac, 0x41);
                    }
                }

            }
            
        }
        // satistan sonra durum sorgusunu yeniden baslat
        protected void sifirla()
        {
            // Clears every sale flag so that the next "b1" reply needs a fresh poll before it is
            // accepted.
            IsUserRequest = false;
            IdleControl = false;
            endOfDeliveryControl = false;
            count = 0;

            // A new thread is needed because the earlier polling thread was aborted when the
            // delivery ended.
            StatusRequest = new Thread(new ThreadStart(statusrequest));
            StatusRequest.IsBackground = true;
            StatusRequest.Start();
        }

        private void resimyukleme(string Text)
        {
            // Exceptions from the cross-thread Invoke are swallowed, so a failed image change
            // never stops the serial handler.
            if (pictureBox1.InvokeRequired)
            {
                //Call The parameter
                SetBitmapCallBack d = new SetBitmapCallBack(resimyukleme);
                //Invoke method
                try
                {
                    this.Invoke(d, new object[] { Text });
                }
                catch (Exception)
                {

                }
            }
            else
            {
                
                // The image is loaded from a file path on each call, and the one it replaces is
                // disposed. When the call comes from another thread, exceptions from Invoke are ignored.
                Image img = new Bitmap(Text);

                // The new image is assigned before the old one is disposed, so the picture box
                // never holds a disposed image.
                Image eski = pictureBox1.Image;
                pictureBox1.Image = img;
                if (eski != null) eski.Dispose();
                pictureBox1.Refresh();
                
            }
        }
        /// <summary>
        /// SerialPort raises this on a worker thread, so every screen change goes through the
        /// Invoke helpers. Exactly 1 buffered byte is treated as a status reply, and exactly 35
        /// bytes with IsUserRequest set as a sale record. Any other count stays buffered until a
        /// later event sees a matching count.
        /// </summary>
        private void spSayac_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			SerialPort SP = (SerialPort)sender;
			string Satir = string.Empty;
			//Sayac acik iken baska kod gitmemesi gerek.
			if(SP.BytesToRead == 1)
			{
				Satir = ReadData(SP , 1);
				// Delivery end: polling stops, 0x31 and then 0x41 are sent, and IsUserRequest
				// makes later events wait for the 35-byte record.
				if(Satir == "b1" && endOfDeliveryControl == true)
				{
					StatusRequest.Abort();
					SendCommand(spSayac,0x31);
					SetTextlblSayacDurum("satıs islemi tamamlandı");
					SendCommand(spSayac, 0x41);
					System.Threading.Thread.Sleep(100);
					IsUserRequest = true;
                    resimyukleme("C:\\Dravidor\\images\\bitti.png");
                    renkler("bitti");

					endOfDeliveryControl = false;
				}
                
                // pistole dokununca devreye giren komut
				else if(Satir == "61")
				{
					// When the idle loop is running, it is stopped and status polling restarts
					// before the status text is shown.
					if(IdleControl == true)
					{
                        IDLE.Abort();
                        IdleControl = false;
                        StatusRequest = new Thread(new ThreadStart(statusrequest));
                        StatusRequest.IsBackground = true;
                        StatusRequest.Start();
                    }
                    SetTextlblSayacDurum("Satışa Hazır");
                    resimyukleme("C:\\Dravidor\\images\\bitti.png");
                    renkler("bitti");
				}

				else if(Satir == "91")
				{
					
					// Clears price, litres and amount; "0" shows as "0 TL" and "0 Litre" through
					// the formatting helpers.
					SetTextlblSayacDurum("Satış İşlemi Devam Ediyor...");
					SetTextTxtBirimFiyat("0");
					SetTextTxtToplamLitre("0");
					SetTextTxtToplamTutar("0");
                    resimyukleme("C:\\Dravidor\\images\\devam.png");
                    renkler("devam");

                }
				else if(Satir== "71")
				{
					// Answers a "71" reply by sending 0x11 to the meter.
					SetTextlblSayacDurum("Start Gonderiliyor");
					SendCommand(spSayac,0x11);
					resimyukleme("C:\\Dravidor\\images\\bitti.png");
                    renkler("bitti");
				}
			}
				// satis tamamlaninca kaydin hafizaya kaydedilmesi
			if(SP.BytesToRead == 35 && IsUserRequest == true)
			{
                // Cleared before the read, so a following event cannot read the same record again.
                IsUserRequest = false;
				string Temp = ReadData(spSayac,35);
				SatisIsleminiTamamla(Temp);
				SendCommand(spSayac,0xD1);
				// sifirla runs on its own thread and starts the next polling thread; this handler
				// does not wait for it.
				yeni = new Thread(new ThreadStart(sifirla));
				yeni.Start();
				resimyukleme("C:\\Dravidor\\images\\bitti.png");
                renkler("bitti");
			}
            else
            {
                if (IsUserRequest == true)
                {
                    // The record is not complete yet, so 0x41 is sent again and the check repeats
                    // on the next event.
                    SendCommand(spSayac, 0x41);
                }
            }
        }

        //renkleri degistiren fonksiyon
        private void renkler(string islem)
        {
            // From a worker thread this re-invokes itself on the form's thread with the same
            // argument.
            if (this.lblToplamLitre.InvokeRequired && this.lblToplamTutar.InvokeRequired && this.lblTankerPlaka.InvokeRequired && this.lblYakitTuru.InvokeRequired && this.lblMerkezKontrol.InvokeRequired && this.lblYakitTuru.InvokeRequired)
            {
                SetBitmapCallBack renk = new SetBitmapCallBack(renkler);
                //Invoke method
                this.Invoke(renk, new object[] { islem });
            }

            else
            {
                //Hangi arac petrole cektiginde renkler ne olsun
                if (islem == "devam")
                {
                    // "devam" gives light blue-grey totals (164,204,221) and darker blue labels
                    // (58,75,159).
                    this.lblToplamTutar.BackColor = Color.FromArgb(164, 204, 221);
                    this.lblToplamLitre.BackColor = Color.FromArgb(164, 204, 221);

                    this.lblTankerPlaka.BackColor = Color.FromArgb(58, 75, 159);
                    this.lblMerkezKontrol.BackColor = Color.FromArgb(58, 75, 159);
                    this.lblYakitTuru.BackColor = Color.FromArgb(58, 75, 159);
                    lblBirimFiyat.BackColor = Color.FromArgb(58, 75, 159);
                }

                //Uygulamayaan acildigindaki renkler
                else
                {
                    // Any other value restores the start-up colours that InitializeComponent also
                    // sets: grey (191,191,191) totals and blue (76,91,168) labels.
                    this.lblToplamTutar.BackColor = Color.FromArgb(191, 191, 191);
                    this.lblToplamLitre.BackColor = Color.FromArgb(191, 191, 191);
                    this.lblTankerPlaka.BackColor = Color.FromArgb(76, 91, 168);
                    this.lblMerkezKontrol.BackColor = Color.FromArgb(76, 91, 168);
                    this.lblYakitTuru.BackColor = Color.FromArgb(76, 91, 168);
                    lblBirimFiyat.BackColor = Color.FromArgb(76, 91, 168);
                }
            }
        }

        //WServices methodlarini cagirir
        public void KayitAktarim()
        {
            // One round every 300000 ms, and only when InternetExist is true. An exception ends
            // the round early, but rows already marked as sent stay marked.
            while (true)
            {
                try
                {
                    if(db.InternetExist())
                    {
                    // Kontrol columnu, aktarildiginda 1 olacak
                    DataTable dtKayitlar = db.GetDataTable("Select HareketID,SatisTarihi,TankerSatislari.TankerPlaka,YakitKodu,TankerTanim.TankerId,BayiTanim.BayiID,YakitBirimFiyati,YakitMiktari,YakitTutar from TankerSatislari inner join BayiTanim on BayiTanim.BayiLisansNo=TankerSatislari.BayiLisansNo inner join TankerTanim on TankerTanim.TankerPlaka=TankerSatislari.TankerPlaka where Kontrol = 0");
                    // The inner joins select only sales whose licence number and plate match a
                    // BayiTanim row and a TankerTanim row; other unsent sales are never picked up.
                    if (dtKayitlar.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtKayitlar.Rows)
                        {//web metodu parametrelerini oluşturma
                            string HareketID = dr["HareketID"].ToString();
                            string BayiID = dr["BayiID"].ToString();
                            string TankerID = dr["TankerId"].ToString();
                            string TankerPlaka = dr["TankerPlaka"].ToString();
                            DateTime SatisTarihi = Convert.ToDateTime(dr["SatisTarihi"]);
                            int YakitKodu = Convert.ToInt32(dr["YakitKodu"]);
                            decimal YakitMiktari = Convert.ToDecimal(dr["YakitMiktari"]);
                            decimal YakitBirimFiyati = Convert.ToDecimal(dr["YakitBirimFiyati"]);
                            decimal YakitTutar = Convert.ToDecimal(dr["YakitTutar"]);
                            //web metodu çalıştırma
                            if (ser.YakitHareketiKaydet(HareketID, TankerPlaka, BayiID, TankerID, SatisTarihi, YakitKodu, YakitMiktari, YakitBirimFiyati, YakitTutar) > 0)
                            {
                                //aktarım başarılı ise ilgili kaydın kolonunu 1'e çevirme
                                SqlParameter[] spA1 = { db.CreateParameter("HareketID", HareketID) };
                                db.ExecuteNonQuery("update TankerSatislari set Kontrol=1 where HareketID=@HareketID", spA1, true);
                            }
                        }
                    }
                    // The count is of unsent rows selected this round; when it exceeds 200, up to
                    // 30 rows already marked as sent are deleted.
                    if (dtKayitlar.Rows.Count > 200)
                    {
                        db.ExecuteNonQuery("Delete top (30) TankerSatislari where Kontrol=1");
                    }
                }

                System.Threading.Thread.Sleep(300000);
                }
                catch (Exception)
                {
                    System.Threading.Thread.Sleep(300000);
                }
            }
        }

        /// <summary>
        /// Copies the fields filled by BayiBilgileriTankerPlakaYakitTanim onto labels, so it must
        /// run on the form's thread after the constructor; Form1_Load calls it there.
        /// </summary>
        public void BayiBilgileriniGetir()
        {
            lblBayiAdi.Text = BayiAdi;
            lbLisans.Text = BayiLisansNo;
            lblTankerPlaka.Text = TankerPlaka;
        }
        
        /// <summary>
        /// Sends 0x01 once per second without end and marks IdleControl, until the "61" reply
        /// aborts this thread.
        /// </summary>
        public void idleMethod()
        {
            while (true)
            {
                SendCommand(spSayac, 0x01);
                IdleControl = true;
                System.Threading.Thread.Sleep(1000);
            }
        }

        public void statusrequest()
        {
            // Without both definitions, the status text is written once and the thread ends
            // without polling.
            if (TankerTanimlimi == true && YakitTanimlimi == true)
            {

                // Runs until the thread is aborted on a "b1" reply or the process exits.
                while (true)
                {
                    SendCommand(spSayac, 0x01);
                    endOfDeliveryControl = true;
                    System.Threading.Thread.Sleep(1000);
                }

            }
            else
            {
                SetTextlblSayacDurum("Tanımlamalarda eksiklik var. Satış yapamazsınız");
            }
        }
        // bayi bilgileri, tankerplaka ve yakıt bilgisi çekiliyor daha sonra son satışları gösteren table için bir refrance belirleniyor

        private void BayiBilgileriTankerPlakaYakitTanim()
        {
            
            
            dtBayiBilgileri = db.GetDataTable("Select [BayiAdi],[BayiLisansNo] from BayiTanim ");
            DtTankerPlaka = db.GetDataTable("select [TankerPlaka] from TankerTanim");
            dtsonsatislar = db.GetDataTable("select TOP(11) Yakitlar.YakitAdi,TankerSatislari.YakitMiktari,TankerSatislari.YakitTutar from Yakitlar,TankerSatislari where TankerSatislari.YakitKodu=Yakitlar.YakitKodu order by SatisTarihi desc");
            // The grid starts bound to this table; later refreshes replace the DataSource through
            // updateGrid.
            this.dataGrid1.DataSource = this.dtsonsatislar;

            // eğerki doluysa
            if (DtTankerPlaka.Rows.Count > 0)
            {
                TankerTanimlimi = true;
                // Only the first plate is used; the fuel name is shown only when a plate exists as
                // well.
                TankerPlaka = DtTankerPlaka.Rows[0]["TankerPlaka"].ToString();


                //satış yapılan benzin cinsinin tür isminin çekilmesi
                if (dtyakit.Rows.Count > 0)
                {
                    this.lblYakitTuru.Text = dtyakit.Rows[0]["YakitAdi"].ToString();
                }
            }

            // boşsa mesaj verecek
            else
                MessageBox.Show("Tanker Plakası Tanımlı Değil!");

            // bayi bilgileri doluysa
            if (dtBayiBilgileri.Rows.Count > 0)
            {
                BayiAdi = dtBayiBilgileri.Rows[0]["BayiAdi"].ToString();
                BayiLisansNo = dtBayiBilgileri.Rows[0]["BayiLisansNo"].ToString();
            }
            // boş mesaj verecek
            else
                MessageBox.Show("Bayi Bilgileri Tanımlı Değil");
            // yakıt bilgisi doluysa
            if (dtyakit.Rows.Count > 0)
            {
                // dtyakit is the table the constructor loaded or re-read after the settings
                // dialog.
                YakitTanimlimi = true;
                
            }
            // boş ise
            else
                MessageBox.Show("Yakıt Tanımlı Değil");

        }

		/// <summary>
		/// The text is parsed in the current culture, and "{0:0.##}" keeps at most two decimals:
		/// 12.5 shows "12.5 Litre" and 3 shows "3 Litre".
		/// </summary>
		private void SetTextTxtToplamLitre(string Text)
		{
			if(lblToplamLitre.InvokeRequired)
			{
				//Call The parameter
				SetTextCallBack d = new SetTextCallBack(SetTextTxtToplamLitre);
				//Invoke method
				this.Invoke(d, new object[]{Text});
			}
			else
				lblToplamLitre.Text = string.Format("{0:0.##} Litre",Convert.ToDouble(Text));
		}

        // birim fiyatı sayac bilgisine baglayan metot
        private void SetTextTxtBirimFiyat(string Text)
        {
            if (lblBirimFiyat.InvokeRequired)
            {
                //Call The parameter
                SetTextCallBack d = new SetTextCallBack(SetTextTxtBirimFiyat);
                //Invoke method
                this.Invoke(d, new object[] { Text });
            }
            else
                lblBirimFiyat.Text =string.Format("{0:0.##} TL", Convert.ToDouble(Text));
        }

        /// <summary>
        /// On the worker-thread path the value is already formatted to two decimals before
        /// marshalling, then parsed and formatted again with " TL" on the form's thread.
        /// </summary>
        private void SetTextTxtToplamTutar(string Text)
		{
			if(lblToplamTutar.InvokeRequired)
			{
				//Call The parameter
				SetTextCallBack d = new SetTextCallBack(SetTextTxtToplamTutar);
				//Invoke method
				this.Invoke(d, new object[]{string.Format("{0:0.##}",Convert.ToDouble(Text))});
			}
			else
				lblToplamTutar.Text = string.Format("{0:0.##} TL",Convert.ToDouble(Text));
		}

		#endregion Methods

		#region Events


		/// <summary>
		/// StatusRequest, Aktarim, the recent-sales and the process-check threads are background
		/// threads, so none of them keeps the process alive after the form closes.
		/// </summary>
		private void Form1_Load(object sender , EventArgs e)
		{
			// The labels are filled on the form's thread before any worker thread starts, so none
			// of them can overwrite these values too early.
			this.StatusRequest = new Thread(new ThreadStart(statusrequest));
			this.Aktarim = new Thread(new ThreadStart(KayitAktarim));
			BayiBilgileriniGetir();
			this.Aktarim.IsBackground = true;
			this.Aktarim.Start();
            Aktarim.Priority = ThreadPriority.Lowest;
            StatusRequest.Priority = ThreadPriority.Lowest;
            StatusRequest.IsBackground = true;
            this.StatusRequest.Start();

           

            //Datagride son satışları yazan thread
            SonSatislar = new Thread(new ThreadStart(sonSatislariCek));
            SonSatislar.IsBackground = true;
            SonSatislar.Priority = ThreadPriority.Lowest;
            SonSatislar.Start();

            //program acik olmuyor ise programi arka planda hazir bekleten thread
            ProgramThread = new Thread(new ThreadStart(ProgramKontrolMetodu));
            ProgramThread.IsBackground = true;
            ProgramThread.Priority = ThreadPriority.Lowest;
            ProgramThread.Start();


            //internet kontrolü
			if (db.InternetExist())
			{
				// This first value is replaced every 20 s by sonSatislariCek.
				lblMerkezKontrol.Text = "Merkez Online";
			}
			else
			{
				lblMerkezKontrol.Text = "Merkez Offline";
			}
		}
        //datagride uzerindeki degisiklikler
        private void updateGrid(DataTable Dt)
        {
            // An empty table is skipped so the grid keeps its last rows, and all exceptions are
            // swallowed so the refresh loop keeps running.
            try
            {
                //satış varsa ve updategrid çalıştırmak için izin verildiyse
                if (updategrid == true)
                {
                    if (Dt.Rows.Count > 0)
                    {
                        if (dataGrid1.InvokeRequired)
                        {
                            //Call The parameter
                            updateGridView d = new updateGridView(updateGrid);
                            //Invoke method
                            this.dataGrid1.Invoke(d, new object[] { Dt });
                        }
                        else
                        {
                            dataGrid1.DataSource = Dt;
                        }
                    }
                }
            }
            catch
            {

            }
        }

		#region Satis işleminin DataGrid e yüklenmesi

		protected void SatisIsleminiTamamla(string temp)
		{
			try
			{
                // temp holds two hex characters per byte of the 35-byte record, so characters 24
                // to 39 are bytes 12 to 19.
                string PulserHex = temp.Substring(24, 16);

                // Each piece is the second hex character of one byte, its low four bits: byte 0x07
                // gives "7".
                string PulserA1 = PulserHex.Substring(1, 1);
                string PulserA2 = PulserHex.Substring(3, 1);
                string PulserA3 = PulserHex.Substring(5, 1);
                string PulserA4 = PulserHex.Substring(7, 1);
                string PulserA5 = PulserHex.Substring(9, 1);
                string PulserA6 = PulserHex.Substring(11, 1);
                string PulserA7 = PulserHex.Substring(13, 1);
                string PulserA8 = PulserHex.Substring(15, 1);

				//Veritabanında Bulunan yakıt Kodunu almamız gerekiyor
				DataTable dtYakit = db.GetDataTable("Select [BirimFiyat],[YakitKodu] from Yakitlar");

                // The digits are put together last byte first, with a comma before the final two.
                // For example, PulserHex "0102030405060708" gives "876543,21", which is 876543.21
                // litres. Convert.ToDecimal reads the comma using the current culture, so the
                // comma is only a decimal separator where the culture says so.
                string ToplamLitreMetni = PulserA8 + PulserA7 + PulserA6 + PulserA5 + PulserA4 + PulserA3 + "," + PulserA2 + PulserA1;
				decimal ToplamLitre = Convert.ToDecimal(ToplamLitreMetni);
                // Price and fuel code come from the first row the Yakitlar query returns.
                decimal BirimFiyat = Convert.ToDecimal(dtYakit.Rows[0]["BirimFiyat"].ToString());
				int YakitKodu = Convert.ToInt16(dtYakit.Rows[0]["YakitKodu"].ToString());
				// Amount is litres times unit price, for example 10.5 × 2 = 21.0.
				decimal ToplamTutar = ToplamLitre * BirimFiyat;
				SetTextTxtToplamLitre(ToplamLitre.ToString());
                SetTextTxtBirimFiyat(BirimFiyat.ToString());
				SetTextTxtToplamTutar(ToplamTutar.ToString());
				//VT Kayit
				Guid HareketID = Guid.NewGuid();
				// Each sale gets a new Guid, empty vehicle plate and card fields, and payment type
				// 1. If anything in this method throws, a message box is shown and no row is
				// saved.
				VTKayit(HareketID,BayiLisansNo,TankerPlaka,DateTime.Now,YakitKodu , ToplamLitre , BirimFiyat , ToplamTutar ,"","","",1 );
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#endregion Satis işleminin DataGrid e yüklenmesi

		#region Database Travel

		/// <summary>
		/// Inserts one TankerSatislari row with Kontrol 0, which is what makes KayitAktarim select
		/// and send it later.
		/// </summary>
		protected void VTKayit (Guid HareketID,string BayiLisansNo,string TankerPlaka,DateTime SatisTarihi,int YakitKodu,decimal YakitMiktari,decimal YakitBirimFiyati,decimal YakitTutar , string Plaka,string MusteriKartNo , string PompaciKartNo,int OdemeTipi )
		{
			try
			{
				SqlParameter[] spA1 = {db.CreateParameter("HareketID",HareketID),db.CreateParameter("BayiLisansNo" , BayiLisansNo),db.CreateParameter("TankerPlaka",TankerPlaka),db.CreateParameter("SatisTarihi",SatisTarihi),db.CreateParameter("YakitKodu",YakitKodu),db.CreateParameter("YakitMiktari",YakitMiktari),db.CreateParameter("YakitBirimFiyati",YakitBirimFiyati) , db.CreateParameter("YakitTutar",YakitTutar),db.CreateParameter("Plaka",Plaka),db.CreateParameter("MusteriKartNo",MusteriKartNo),db.CreateParameter("PompaciKartNo",PompaciKartNo),db.CreateParameter("OdemeTipi",OdemeTipi),db.CreateParameter("Kontrol" , 0) };
				db.ExecuteNonQuery("Insert Into TankerSatislari (HareketID,BayiLisansNo,TankerPlaka,SatisTarihi,YakitKodu,YakitMiktari,YakitBirimFiyati,YakitTutar,Plaka,MusteriKartNo,PompaciKartNo,OdemeTipi,Kontrol) values (@HareketID,@BayiLisansNo,@TankerPlaka,@SatisTarihi,@YakitKodu,@YakitMiktari,@YakitBirimFiyati,@YakitTutar,@Plaka,@MusteriKartNo,@PompaciKartNo,@OdemeTipi,@Kontrol)",spA1 ,true);
			}
            catch (Exception ex)
            {
                 MessageBox.Show(ex.Message);
            }
		}

		#endregion Database Travel

		#region Ayar Menusu

		/// <summary>
		/// Opens the settings form without waiting for it; this handler re-reads nothing
		/// afterwards, so the shown dealer, plate and fuel values stay as loaded.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			frmAyar frm = new frmAyar();
			frm.Show();


		}

		#endregion Ayar Menusu


		#region Dispose

		/// <summary>
		/// The components container also holds spSayac and mainMenu1, which were created with it,
		/// so both are disposed here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


	
		/// <summary>
		/// Sets COM5 as the default port name, which the constructor then replaces with the
		/// database value, and wires DataReceived and the settings menu item. ControlBox is false,
		/// so the title bar has no close button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.lblBayiAdi = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.lbLisans = new System.Windows.Forms.Label();
			this.spSayac = new System.IO.Ports.SerialPort(this.components);
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.lblToplamLitre = new System.Windows.Forms.Label();
			this.lblToplamTutar = new System.Windows.Forms.Label();
			this.lblSayacDurum = new System.Windows.Forms.Label();
			this.lblBirimFiyat = new System.Windows.Forms.Label();
			this.lblMerkezKontrol = new System.Windows.Forms.Label();
			this.lblTankerPlaka = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.lblYakitTuru = new System.Windows.Forms.Label();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBayiAdi
			// 
			this.lblBayiAdi.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblBayiAdi.Location = new System.Drawing.Point(136, 5);
			this.lblBayiAdi.Name = "lblBayiAdi";
			this.lblBayiAdi.Size = new System.Drawing.Size(615, 20);
			this.lblBayiAdi.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F);
			this.label1.Location = new System.Drawing.Point(22, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Bayi Adı   :";
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
			this.pnlTitle.Controls.Add(this.label2);
			this.pnlTitle.Controls.Add(this.lbLisans);
			this.pnlTitle.Controls.Add(this.label1);
			this.pnlTitle.Controls.Add(this.lblBayiAdi);
			this.pnlTitle.Location = new System.Drawing.Point(-7, 1);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(798, 56);
			this.pnlTitle.TabIndex = 45;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F);
			this.label2.Location = new System.Drawing.Point(22, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(95, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Lisans No :";
			// 
			// lbLisans
			// 
			this.lbLisans.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lbLisans.Location = new System.Drawing.Point(136, 27);
			this.lbLisans.Name = "lbLisans";
			this.lbLisans.Size = new System.Drawing.Size(615, 20);
			this.lbLisans.TabIndex = 4;
			// 
			// spSayac
			// 
			this.spSayac.PortName = "COM5";
			this.spSayac.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.spSayac_DataReceived);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem2});
			this.menuItem1.Text = "Ayarlar";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "Tanımlamalar";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// lblToplamLitre
			// 
			this.lblToplamLitre.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(191)), ((System.Byte)(191)));
			this.lblToplamLitre.Font = new System.Drawing.Font("Tahoma", 16F);
			this.lblToplamLitre.Location = new System.Drawing.Point(212, 259);
			this.lblToplamLitre.Name = "lblToplamLitre";
			this.lblToplamLitre.Size = new System.Drawing.Size(142, 28);
			this.lblToplamLitre.TabIndex = 53;
			this.lblToplamLitre.Text = "0";
			// 
			// lblToplamTutar
			// 
			this.lblToplamTutar.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(191)), ((System.Byte)(191)));
			this.lblToplamTutar.Font = new System.Drawing.Font("Tahoma", 16F);
			this.lblToplamTutar.Location = new System.Drawing.Point(212, 217);
			this.lblToplamTutar.Name = "lblToplamTutar";
			this.lblToplamTutar.Size = new System.Drawing.Size(142, 28);
			this.lblToplamTutar.TabIndex = 54;
			this.lblToplamTutar.Text = "0";
			// 
			// lblSayacDurum
			// 
			this.lblSayacDurum.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(241)), ((System.Byte)(245)));
			this.lblSayacDurum.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblSayacDurum.Location = new System.Drawing.Point(24, 160);
			this.lblSayacDurum.Name = "lblSayacDurum";
			this.lblSayacDurum.Size = new System.Drawing.Size(371, 20);
			this.lblSayacDurum.TabIndex = 55;
			// 
			// lblBirimFiyat
			// 
			this.lblBirimFiyat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(76)), ((System.Byte)(91)), ((System.Byte)(168)));
			this.lblBirimFiyat.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblBirimFiyat.ForeColor = System.Drawing.Color.White;
			this.lblBirimFiyat.Location = new System.Drawing.Point(273, 115);
			this.lblBirimFiyat.Name = "lblBirimFiyat";
			this.lblBirimFiyat.Size = new System.Drawing.Size(100, 20);
			this.lblBirimFiyat.TabIndex = 56;
			// 
			// lblMerkezKontrol
			// 
			this.lblMerkezKontrol.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(76)), ((System.Byte)(91)), ((System.Byte)(168)));
			this.lblMerkezKontrol.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblMerkezKontrol.ForeColor = System.Drawing.Color.White;
			this.lblMerkezKontrol.Location = new System.Drawing.Point(258, 78);
			this.lblMerkezKontrol.Name = "lblMerkezKontrol";
			this.lblMerkezKontrol.Size = new System.Drawing.Size(137, 20);
			this.lblMerkezKontrol.TabIndex = 57;
			// 
			// lblTankerPlaka
			// 
			this.lblTankerPlaka.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(76)), ((System.Byte)(91)), ((System.Byte)(168)));
			this.lblTankerPlaka.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblTankerPlaka.ForeColor = System.Drawing.Color.White;
			this.lblTankerPlaka.Location = new System.Drawing.Point(24, 79);
			this.lblTankerPlaka.Name = "lblTankerPlaka";
			this.lblTankerPlaka.Size = new System.Drawing.Size(142, 20);
			this.lblTankerPlaka.TabIndex = 58;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(241)), ((System.Byte)(245)));
			this.pictureBox1.Image = global::IxneTor.Properties.Resources.bitti;
			this.pictureBox1.Location = new System.Drawing.Point(12, 64);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(390, 302);
			this.pictureBox1.TabIndex = 59;
			this.pictureBox1.TabStop = false;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(76)), ((System.Byte)(91)), ((System.Byte)(168)));
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("Tahoma", 12F);
			this.textBox1.ForeColor = System.Drawing.Color.White;
			this.textBox1.Location = new System.Drawing.Point(451, 93);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(119, 20);
			this.textBox1.TabIndex = 62;
			this.textBox1.Text = "SON SATIŞLAR";
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(241)), ((System.Byte)(245)));
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(414, 147);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.RowHeadersVisible = false;
			this.dataGrid1.RowHeaderWidth = 0;
			this.dataGrid1.Size = new System.Drawing.Size(201, 216);
			this.dataGrid1.TabIndex = 61;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(408, 67);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(210, 299);
			this.pictureBox3.TabIndex = 63;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(630, 67);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(142, 296);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 66;
			this.pictureBox5.TabStop = false;
			// 
			// lblYakitTuru
			// 
			this.lblYakitTuru.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(76)), ((System.Byte)(91)), ((System.Byte)(168)));
			this.lblYakitTuru.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblYakitTuru.ForeColor = System.Drawing.Color.White;
			this.lblYakitTuru.Location = new System.Drawing.Point(24, 115);
			this.lblYakitTuru.Name = "lblYakitTuru";
			this.lblYakitTuru.Size = new System.Drawing.Size(100, 20);
			this.lblYakitTuru.TabIndex = 69;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::IxneTor.Properties.Resources.elpologo;
			this.ClientSize = new System.Drawing.Size(784, 421);
			this.ControlBox = false;
			this.Controls.Add(this.lblYakitTuru);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.lblToplamLitre);
			this.Controls.Add(this.lblToplamTutar);
			this.Controls.Add(this.lblSayacDurum);
			this.Controls.Add(this.lblBirimFiyat);
			this.Controls.Add(this.lblMerkezKontrol);
			this.Controls.Add(this.lblTankerPlaka);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pnlTitle);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.Text = ".:: IxneTor Otomasyonu ::.";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.pnlTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Dispose

		

		#endregion Events

       
	}
}
