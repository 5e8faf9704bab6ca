using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using IxneTor.Properties;

namespace IxneTor.WS
{
    [WebServiceBinding(Name = "WSTankerSoap", Namespace = "http://tempuri.org/")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class WSTanker : SoapHttpClientProtocol
    {
        private SendOrPostCallback TankerLoginOperationCompleted;
        private SendOrPostCallback YakitTurleriOperationCompleted;
        private SendOrPostCallback TankerHareketGirisiOperationCompleted;
        private SendOrPostCallback YakitHareketiKaydetOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        public WSTanker()
        {
            this.Url = Settings.Default.IxneTor_WS_WSTanker;
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if (this.IsLocalFileSystemWebService(base.Url)
                    && !this.useDefaultCredentialsSetExplicitly
                    && !this.IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event TankerLoginCompletedEventHandler TankerLoginCompleted;

        public event YakitTurleriCompletedEventHandler YakitTurleriCompleted;

        public event TankerHareketGirisiCompletedEventHandler TankerHareketGirisiCompleted;

        public event YakitHareketiKaydetCompletedEventHandler YakitHareketiKaydetCompleted;

        [SoapDocumentMethod("http://tempuri.org/TankerLogin", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DATA TankerLogin(string Plaka)
        {
            object[] results = this.Invoke("TankerLogin", new object[] { Plaka });
            return (DATA)results[0];
        }

        public void TankerLoginAsync(string Plaka)
        {
            this.TankerLoginAsync(Plaka, null);
        }

        public void TankerLoginAsync(string Plaka, object userState)
        {
            if (this.TankerLoginOperationCompleted == null)
            {
                this.TankerLoginOperationCompleted = new SendOrPostCallback(this.OnTankerLoginOperationCompleted);
            }
            this.InvokeAsync("TankerLogin", new object[] { Plaka }, this.TankerLoginOperationCompleted, userState);
        }

        private void OnTankerLoginOperationCompleted(object arg)
        {
            if (this.TankerLoginCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TankerLoginCompleted(this, new TankerLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://tempuri.org/YakitTurleri", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet YakitTurleri(string Plaka)
        {
            object[] results = this.Invoke("YakitTurleri", new object[] { Plaka });
            return (DataSet)results[0];
        }

        public void YakitTurleriAsync(string Plaka)
        {
            this.YakitTurleriAsync(Plaka, null);
        }

        public void YakitTurleriAsync(string Plaka, object userState)
        {
            if (this.YakitTurleriOperationCompleted == null)
            {
                this.YakitTurleriOperationCompleted = new SendOrPostCallback(this.OnYakitTurleriOperationCompleted);
            }
            this.InvokeAsync("YakitTurleri", new object[] { Plaka }, this.YakitTurleriOperationCompleted, userState);
        }

        private void OnYakitTurleriOperationCompleted(object arg)
        {
            if (this.YakitTurleriCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.YakitTurleriCompleted(this, new YakitTurleriCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://tempuri.org/TankerHareketGirisi", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int TankerHareketGirisi(string BayiLisansNo, string TankerPlaka, string PompaciKartNo, DateTime SatisTarihi, int YakitKodu, decimal YakitMiktari, decimal YakitBirimFiyati, decimal YakitTutari, int OdemeTipi, Guid CariID)
        {
            object[] results = this.Invoke("TankerHareketGirisi", new object[] {
                BayiLisansNo,
                TankerPlaka,
                PompaciKartNo,
                SatisTarihi,
                YakitKodu,
                YakitMiktari,
                YakitBirimFiyati,
                YakitTutari,
                OdemeTipi,
                CariID });
            return (int)results[0];
        }

        public void TankerHareketGirisiAsync(string BayiLisansNo, string TankerPlaka, string PompaciKartNo, DateTime SatisTarihi, int YakitKodu, decimal YakitMiktari, decimal YakitBirimFiyati, decimal YakitTutari, int OdemeTipi, Guid CariID)
        {
            this.TankerHareketGirisiAsync(BayiLisansNo, TankerPlaka, PompaciKartNo, SatisTarihi, YakitKodu, YakitMiktari, YakitBirimFiyati, YakitTutari, OdemeTipi, CariID, null);
        }

        public void TankerHareketGirisiAsync(string BayiLisansNo, string TankerPlaka, string PompaciKartNo, DateTime SatisTarihi, int YakitKodu, decimal YakitMiktari, decimal YakitBirimFiyati, decimal YakitTutari, int OdemeTipi, Guid CariID, object userState)
        {
            if (this.TankerHareketGirisiOperationCompleted == null)
            {
                this.TankerHareketGirisiOperationCompleted = new SendOrPostCallback(this.OnTankerHareketGirisiOperationCompleted);
            }
            this.InvokeAsync("TankerHareketGirisi", new object[] {
                BayiLisansNo,
                TankerPlaka,
                PompaciKartNo,
                SatisTarihi,
                YakitKodu,
                YakitMiktari,
                YakitBirimFiyati,
                YakitTutari,
                OdemeTipi,
                CariID }, this.TankerHareketGirisiOperationCompleted, userState);
        }

        private void OnTankerHareketGirisiOperationCompleted(object arg)
        {
            if (this.TankerHareketGirisiCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TankerHareketGirisiCompleted(this, new TankerHareketGirisiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://tempuri.org/YakitHareketiKaydet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int YakitHareketiKaydet(string HareketID, string TankerPlaka, string BayiID, string TankerID, DateTime Tarih, int yakitkodu, decimal yakitmiktar, decimal birimfiyat, decimal tutar)
        {
            object[] results = this.Invoke("YakitHareketiKaydet", new object[] {
                HareketID,
                TankerPlaka,
                BayiID,
                TankerID,
                Tarih,
                yakitkodu,
                yakitmiktar,
                birimfiyat,
                tutar });
            return (int)results[0];
        }

        public void YakitHareketiKaydetAsync(string HareketID, string TankerPlaka, string BayiID, string TankerID, DateTime Tarih, int yakitkodu, decimal yakitmiktar, decimal birimfiyat, decimal tutar)
        {
            this.YakitHareketiKaydetAsync(HareketID, TankerPlaka, BayiID, TankerID, Tarih, yakitkodu, yakitmiktar, birimfiyat, tutar, null);
        }

        public void YakitHareketiKaydetAsync(string HareketID, string TankerPlaka, string BayiID, string TankerID, DateTime Tarih, int yakitkodu, decimal yakitmiktar, decimal birimfiyat, decimal tutar, object userState)
        {
            if (this.YakitHareketiKaydetOperationCompleted == null)
            {
                this.YakitHareketiKaydetOperationCompleted = new SendOrPostCallback(this.OnYakitHareketiKaydetOperationCompleted);
            }
            this.InvokeAsync("YakitHareketiKaydet", new object[] {
                HareketID,
                TankerPlaka,
                BayiID,
                TankerID,
                Tarih,
                yakitkodu,
                yakitmiktar,
                birimfiyat,
                tutar }, this.YakitHareketiKaydetOperationCompleted, userState);
        }

        private void OnYakitHareketiKaydetOperationCompleted(object arg)
        {
            if (this.YakitHareketiKaydetCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.YakitHareketiKaydetCompleted(this, new YakitHareketiKaydetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (url == null || url == string.Empty)
            {
                return false;
            }
            Uri wsUri = new Uri(url);
            if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.233")]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DebuggerStepThrough]
    public class DATA
    {
        private string tankerIDField;
        private string plakaField;
        private string bayiIDField;
        private string bayiAdiField;
        private string bayiLisansNoField;
        private string dagiticiIDField;
        private MerkezData merkezField;

        public string TankerID
        {
            get { return this.tankerIDField; }
            set { this.tankerIDField = value; }
        }

        public string Plaka
        {
            get { return this.plakaField; }
            set { this.plakaField = value; }
        }

        public string BayiID
        {
            get { return this.bayiIDField; }
            set { this.bayiIDField = value; }
        }

        public string BayiAdi
        {
            get { return this.bayiAdiField; }
            set { this.bayiAdiField = value; }
        }

        public string BayiLisansNo
        {
            get { return this.bayiLisansNoField; }
            set { this.bayiLisansNoField = value; }
        }

        public string DagiticiID
        {
            get { return this.dagiticiIDField; }
            set { this.dagiticiIDField = value; }
        }

        public MerkezData Merkez
        {
            get { return this.merkezField; }
            set { this.merkezField = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.233")]
    [DebuggerStepThrough]
    public class MerkezData
    {
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void TankerHareketGirisiCompletedEventHandler(object sender, TankerHareketGirisiCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void TankerLoginCompletedEventHandler(object sender, TankerLoginCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void YakitHareketiKaydetCompletedEventHandler(object sender, YakitHareketiKaydetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void YakitTurleriCompletedEventHandler(object sender, YakitTurleriCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class TankerLoginCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TankerLoginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DATA Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DATA)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class YakitTurleriCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal YakitTurleriCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataSet Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DataSet)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class TankerHareketGirisiCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal TankerHareketGirisiCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class YakitHareketiKaydetCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal YakitHareketiKaydetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int)this.results[0];
            }
        }
    }
}
