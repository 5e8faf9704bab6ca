/*
 * Fetches a tanker's definitions from the central web service by plate and stores them locally
 * with the meter port the user types. The constructor shows the first stored TankerTanim row, if
 * there is one. On save, both web calls run before anything is deleted. Then TankerTanim,
 * BayiTanim and Yakitlar are emptied and refilled, so the local tables hold only the last plate
 * saved. Any exception is shown in a message box and leaves the dialog open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using IxneTor.WS;

namespace IxneTor
{
	/// <summary>
	/// Tanimlamalar: tanker, bayi ve yakit bilgileri plakaya gore Merkezden alinip sayac portu ile saklanir.
	/// </summary>
	public class frmAyar : System.Windows.Forms.Form
	{
		private WSTanker ser = new WSTanker();
		private DB db = new DB();

		#region Variablies

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPlaka;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Button btnKaydet;
		private System.ComponentModel.IContainer components = null;

		#endregion Variablies

		#region Constructor

		public frmAyar()
		{
			InitializeComponent();

			// kayitli plaka ve port gosterilir
			DataTable dtTanker = db.GetDataTable("Select TankerPlaka,Port from TankerTanim");
			// With no stored row, both boxes stay empty.
			if (dtTanker.Rows.Count > 0)
			{
				txtPlaka.Text = dtTanker.Rows[0]["TankerPlaka"].ToString();
				txtPort.Text = dtTanker.Rows[0]["Port"].ToString();
			}
		}

		#endregion Constructor

		#region Events

		// Merkezden plakaya ait tanker, bayi ve yakit bilgileri alinip eskilerinin yerine yazilir
		private void btnKaydet_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A null answer means the center does not know the plate, and local data is left
				// untouched.
				DATA tanker = ser.TankerLogin(txtPlaka.Text);
				if (tanker == null)
				{
					MessageBox.Show("Plaka Merkezde Tanımlı Değil!");
					return;
				}
				DataSet dsYakit = ser.YakitTurleri(txtPlaka.Text);

				// Each statement runs on its own connection with no transaction, so an error here
				// keeps whatever was deleted or inserted before it.
				db.ExecuteNonQuery("Delete from TankerTanim");
				db.ExecuteNonQuery("Delete from BayiTanim");
				db.ExecuteNonQuery("Delete from Yakitlar");

				// The id and plate come from the center's answer, while the port is stored as
				// typed.
				SqlParameter[] spTanker = { db.CreateParameter("TankerId", tanker.TankerID), db.CreateParameter("TankerPlaka", tanker.Plaka), db.CreateParameter("Port", txtPort.Text) };
				db.ExecuteNonQuery("Insert Into TankerTanim (TankerId,TankerPlaka,Port) values (@TankerId,@TankerPlaka,@Port)", spTanker, true);
				SqlParameter[] spBayi = { db.CreateParameter("BayiID", tanker.BayiID), db.CreateParameter("BayiAdi", tanker.BayiAdi), db.CreateParameter("BayiLisansNo", tanker.BayiLisansNo) };
				db.ExecuteNonQuery("Insert Into BayiTanim (BayiID,BayiAdi,BayiLisansNo) values (@BayiID,@BayiAdi,@BayiLisansNo)", spBayi, true);
				// Only the first table is read, and with no rows Yakitlar stays empty.
				foreach (DataRow dr in dsYakit.Tables[0].Rows)
				{
					SqlParameter[] spYakit = { db.CreateParameter("YakitKodu", dr["YakitKodu"]), db.CreateParameter("YakitAdi", dr["YakitAdi"]), db.CreateParameter("BirimFiyat", dr["BirimFiyat"]) };
					db.ExecuteNonQuery("Insert Into Yakitlar (YakitKodu,YakitAdi,BirimFiyat) values (@YakitKodu,@YakitAdi,@BirimFiyat)", spYakit, true);
				}
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#endregion Events

		#region Dispose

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

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPlaka = new System.Windows.Forms.TextBox();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.btnKaydet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F);
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tanker Plakası :";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F);
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Sayaç Portu :";
			// 
			// txtPlaka
			// 
			this.txtPlaka.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtPlaka.Location = new System.Drawing.Point(150, 12);
			this.txtPlaka.Name = "txtPlaka";
			this.txtPlaka.Size = new System.Drawing.Size(150, 27);
			this.txtPlaka.TabIndex = 1;
			// 
			// txtPort
			// 
			this.txtPort.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtPort.Location = new System.Drawing.Point(150, 47);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(150, 27);
			this.txtPort.TabIndex = 3;
			// 
			// btnKaydet
			// 
			this.btnKaydet.Font = new System.Drawing.Font("Tahoma", 12F);
			this.btnKaydet.Location = new System.Drawing.Point(150, 85);
			this.btnKaydet.Name = "btnKaydet";
			this.btnKaydet.Size = new System.Drawing.Size(150, 30);
			this.btnKaydet.TabIndex = 4;
			this.btnKaydet.Text = "Kaydet";
			this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
			// 
			// frmAyar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 130);
			this.Controls.Add(this.btnKaydet);
			this.Controls.Add(this.txtPort);
			this.Controls.Add(this.txtPlaka);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAyar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Tanımlamalar";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Dispose
	}
}
