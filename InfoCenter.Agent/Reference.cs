/*
 * Client proxy for a SOAP web service with two operations, AddInfo and AddProcesses, that take
 * compressed XML strings. Each operation has three calling styles: a blocking call through Invoke,
 * a Begin/End pair over IAsyncResult, and an Async method that reports completion through its
 * Completed event. The SoapHttpClientProtocol base class handles the HTTP transport and SOAP
 * envelopes, and the attributes supply each message's action and namespaces.
 */
using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="InfoCenterServiceSoap", Namespace="http://tempuri.org/")]
public class InfoCenterService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Cached callback shared by every AddInfoAsync call, created lazily on first use.
    /// </summary>
    private System.Threading.SendOrPostCallback AddInfoOperationCompleted;
    
    private System.Threading.SendOrPostCallback AddProcessesOperationCompleted;
    
    /// <remarks/>
    public InfoCenterService() {
        // Default endpoint on the local host; callers can set Url to another server before
        // calling.
        this.Url = "http://localhost/InfoCenter/InfoCenterService.asmx";
    }
    
    /// <remarks/>
    public event AddInfoCompletedEventHandler AddInfoCompleted;
    
    /// <remarks/>
    public event AddProcessesCompletedEventHandler AddProcessesCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void AddInfo(string compressedXml) {
        // Blocks until the server replies, and a SOAP fault or transport error surfaces as an
        // exception, which Listener catches.
        this.Invoke("AddInfo", new object[] {
                    compressedXml});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddInfo(string compressedXml, System.AsyncCallback callback, object asyncState) {
        // Starts the call without waiting. EndAddInfo must later receive the returned IAsyncResult
        // to finish the call and observe any error.
        return this.BeginInvoke("AddInfo", new object[] {
                    compressedXml}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndAddInfo(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void AddInfoAsync(string compressedXml) {
        // Passes a null user state, so handlers cannot use state to tell concurrent calls apart.
        this.AddInfoAsync(compressedXml, null);
    }
    
    /// <remarks/>
    public void AddInfoAsync(string compressedXml, object userState) {
        if ((this.AddInfoOperationCompleted == null)) {
            this.AddInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddInfoCompleted);
        }
        // On completion, OnAddInfoCompleted is posted back through the synchronization context
        // captured when the call started.
        this.InvokeAsync("AddInfo", new object[] {
                    compressedXml}, this.AddInfoOperationCompleted, userState);
    }
    
    /// <summary>
    /// Repackages the protocol result as AsyncCompletedEventArgs carrying the error, cancellation
    /// flag and user state. With no subscribers the result is dropped.
    /// </summary>
    private void OnAddInfoCompleted(object arg) {
        if ((this.AddInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddProcesses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void AddProcesses(string compName, string compressedXml) {
        // Blocks just as AddInfo does, sending the computer name alongside the compressed process
        // list.
        this.Invoke("AddProcesses", new object[] {
                    compName,
                    compressedXml});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddProcesses(string compName, string compressedXml, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("AddProcesses", new object[] {
                    compName,
                    compressedXml}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndAddProcesses(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void AddProcessesAsync(string compName, string compressedXml) {
        this.AddProcessesAsync(compName, compressedXml, null);
    }
    
    /// <remarks/>
    public void AddProcessesAsync(string compName, string compressedXml, object userState) {
        // Uses the same lazy caching as AddInfoAsync but a separate field, so each operation
        // raises its own event.
        if ((this.AddProcessesOperationCompleted == null)) {
            this.AddProcessesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddProcessesCompleted);
        }
        this.InvokeAsync("AddProcesses", new object[] {
                    compName,
                    compressedXml}, this.AddProcessesOperationCompleted, userState);
    }
    
    private void OnAddProcessesCompleted(object arg) {
        if ((this.AddProcessesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddProcessesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}

/// <remarks/>
public delegate void AddInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs args);

/// <remarks/>
public delegate void AddProcessesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs args);
