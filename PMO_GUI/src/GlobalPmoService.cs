//------------------------------------------------------------------------------
// The Global PMO web-service client, in the shape of a wsdl.exe proxy for the service
// namespace http://tempuri.org/ (binding GpmoSoap). The caller sets Url before use.
//------------------------------------------------------------------------------

namespace PMO_GUI.GlobalPmoService
{
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System;
	using System.Web.Services.Protocols;
	using System.ComponentModel;
	using System.Web.Services;


	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="GpmoSoap", Namespace="http://tempuri.org/")]
	public class Gpmo : System.Web.Services.Protocols.SoapHttpClientProtocol
	{

		/// <remarks/>
		public Gpmo()
		{
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public User Login(string username, string password)
		{
			// Invoke sends a SOAP request for the Login operation to the proxy's Url, with
			// username and password as child elements of the wrapped request in that order. It
			// returns the response's values as an object array. A SOAP fault from the server comes
			// back as a SoapException rather than as a result.
			object[] results = this.Invoke("Login", new object[] {
						username,
						password});
			// Element 0 of the results is the operation's return value, deserialized as a User;
			// that type carries only an Id.
			return ((User)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EnumProjects", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string[] EnumProjects(string userId)
		{
			// The single argument travels as the userId element; each parameter name here becomes
			// the element name the service reads.
			object[] results = this.Invoke("EnumProjects", new object[] {
						userId});
			// The return value arrives as a string array; what each string names is decided by the
			// service, not by this proxy.
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProjectByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Project GetProjectByName(string userId, string projectName)
		{
			// Both strings are sent wrapped in a GetProjectByName element, userId first and
			// projectName second.
			object[] results = this.Invoke("GetProjectByName", new object[] {
						userId,
						projectName});
			// The response is deserialized into Project's seven public fields, which are matched
			// by element name in the same namespace.
			return ((Project)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ArtifactExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool ArtifactExists(string userId, string projectId, string subPath)
		{
			// subPath is passed through as given, so whatever form the service expects must
			// already be built by the caller.
			object[] results = this.Invoke("ArtifactExists", new object[] {
						userId,
						projectId,
						subPath});
			// Element 0 is unboxed to bool; a missing value would make this cast fail rather than
			// read as false.
			return ((bool)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadFile2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void UploadFile2(string userId, string projectId, string subPath, int length, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data)
		{
			// The method has no return value, so Invoke's result is discarded. data is sent
			// base64-encoded, as its parameter attribute sets, and length goes as its own int
			// element beside it.
			this.Invoke("UploadFile2", new object[] {
						userId,
						projectId,
						subPath,
						length,
						data});
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CanCreateProject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool CanCreateProject(string userId, string projectName)
		{
			// This only asks the service whether a project with this name may be created; nothing
			// is created by the call.
			object[] results = this.Invoke("CanCreateProject", new object[] {
						userId,
						projectName});
			// A true result here does not itself make CreateProject succeed; that call returns its
			// own bool.
			return ((bool)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateProject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool CreateProject(string userId, Project p)
		{
			// The whole Project object is serialized as the p element, with Id and the Deleted
			// flag included as they stand.
			object[] results = this.Invoke("CreateProject", new object[] {
						userId,
						p});
			// The service's answer is passed back unchanged as the bool result.
			return ((bool)(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EnumArtifacts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string[] EnumArtifacts(string userId, string projectId)
		{
			// projectId is sent as given and can be taken from a Project's Id field.
			object[] results = this.Invoke("EnumArtifacts", new object[] {
						userId,
						projectId});
			// The return value comes back as a string array; its entries are the service's own
			// strings.
			return ((string[])(results[0]));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DownloadFile2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[] DownloadFile2(string userId, string projectId, string relativePath, out int length)
		{
			// Only the three input values are sent; length is an out parameter, so it is absent
			// from the request and filled in from the response.
			object[] results = this.Invoke("DownloadFile2", new object[] {
						userId,
						projectId,
						relativePath});
			// Out values follow the return value in results, so results[1] is the length the
			// service reports for the file.
			length = ((int)(results[1]));
			// Element 0 holds the file content, already decoded from base64 into bytes.
			return ((byte[])(results[0]));
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class User
	{

		/// <remarks/>
		public string Id;
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class Project
	{

		/// <remarks/>
		public string Id;

		/// <remarks/>
		public string ProjectName;

		/// <remarks/>
		public string Country;

		/// <remarks/>
		public string CompanyName;

		/// <remarks/>
		public string ProjectType;

		/// <remarks/>
		public string ProjectMethod;

		/// <remarks/>
		public bool Deleted;
	}
}
