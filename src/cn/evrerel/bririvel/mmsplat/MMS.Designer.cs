namespace WinSendMms.cn.evrerel.bririvel.mmsplat{
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="MMSSoap", Namespace="http://tempuri.org/")]
    public partial class MMS : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private static string url;
        
        /// <remarks>
        /// Read before the first base constructor runs: under Mono, SoapHttpClientProtocol's
        /// constructor puts the web configuration in place of the program's, which then loses
        /// its appSettings.
        /// </remarks>
        static MMS() {
            url = global::System.Configuration.ConfigurationManager.AppSettings["WinSendMms_cn_evrerel_bririvel_mmsplat_MMS"];
        }
        
        /// <remarks/>
        public MMS() {
            this.Url = url;
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMMSCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMMSCount(string userName, string password, int type) {
            object[] results = this.Invoke("GetMMSCount", new object[] {
                        userName,
                        password,
                        type});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendMMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMMS(string userName, string password, string title, string mobiles, [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content, int type) {
            object[] results = this.Invoke("SendMMS", new object[] {
                        userName,
                        password,
                        title,
                        mobiles,
                        content,
                        type});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SendMMSCompletedEventHandler(object sender, SendMMSCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetMMSCountCompletedEventHandler(object sender, GetMMSCountCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetStatusReportCompletedEventHandler(object sender, GetStatusReportCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendMMSCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SendMMSCompletedEventArgs(global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMMSCountCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetMMSCountCompletedEventArgs(global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetStatusReportCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetStatusReportCompletedEventArgs(global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
