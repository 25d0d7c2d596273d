/*
 * Holds the host, port, transport, SPN and optional network credential for reaching a server, and
 * converts them to and from an XML string through rrServerConnectionXml and ObjectEncoder. The
 * credential is flattened to user;password;domain and encrypted with Cryptographer under a key
 * taken from the type's GUID, then decrypted and split again by Decode. Decode overwrites the
 * fields only when the text parses, so empty or unreadable input leaves the current settings in
 * place.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace MELDADEX.APP.Common
{
	/// <summary>A wrapper for server connection configurations/options</summary>
	[Guid("B1B2AA2E-DDEF-4dd1-87AA-3A3660C76EC9")]
	public class rrServerConnection
	{
		#region - - - - Connection - - - -
		/// <summary>Connection host</summary>
		private string _host;
		/// <summary>Connection port</summary>
		private int _port;
		/// <summary>Transport</summary>
		private EndpointTransportEnum _transport;
		/// <summary>Service principal name(RM only) or partner server edndpoint name (RMS and RML)</summary>
		private string _spn;
		/// <summary>User's credential/account information</summary>
		private NetworkCredential _credential;
		/// <summary>Server hostname</summary>
		public string Host { get { return _host; } set { _host = value; } }
		/// <summary>Server port</summary>
		public int Port { get { return _port; } set { _port = value; } }
		/// <summary>Communication point</summary>
		public EndpointTransportEnum Transport { get { return _transport; } set { _transport = value; } }
		/// <summary>Service principal name for SOAP and WSDual bindings</summary>
		public string SPN { get { return _spn; } set { _spn = value; } }
		/// <summary>User's transport account when and if requested</summary>
		public NetworkCredential Credential { get { return _credential; } set { _credential = value; } }
		#endregion

		/// <summary>Default constructor</summary>
		public rrServerConnection() { }
		/// <summary>Initialized constructor</summary>
		/// <param name="text">Decode text input</param>
		public rrServerConnection(String text) : this()
		{
			Decode(text);
		}

		/// <summary>Decode input string to the server connection configuration data</summary>
		/// <param name="text">Input string (that was encoded by <c>rrServerConnection.Encode()</c>)</param>
		public void Decode(String text)
		{
			if (!String.IsNullOrEmpty(text))
			{
				rrServerConnectionXml rr = (rrServerConnectionXml)ObjectEncoder.TryParse(text, typeof(rrServerConnectionXml), null);
				if (rr != null)
				{
					this.Host = rr.Host;
					this.Port = rr.Port;
					this.Transport = rr.Transport;
					this.SPN = rr.SPN;
					//	NETWORK CREDENTIAL
					if (!String.IsNullOrEmpty(rr.Credential))
					{
						// A credential object is created as soon as an encrypted value is present;
						// if decryption yields nothing, the credential stays empty.
						this.Credential = new NetworkCredential();
						string txt = MELDADEX.APP.Core.Cryptographer.Decrypt(rr.Credential, CryptKey);
						if (!String.IsNullOrEmpty(txt))
						{
							string[] ss = txt.Split(new char[] { ';' });
							if (ss != null)
							{
								//	user and domain hold no ';', so the password is all between the first and last ';'
								if (ss.Length >= 1) this.Credential.UserName = ss[0];
								// Math.Max keeps the count at one for a two-part value, so "u;p"
								// gives the password "p" and no domain, while "u;a;b;d" gives the
								// password "a;b" and the domain "d".
								if (ss.Length >= 2) this.Credential.Password = String.Join(";", ss, 1, Math.Max(1, ss.Length - 2));
								if (ss.Length >= 3) this.Credential.Domain = ss[ss.Length - 1];
							}
						}
					}
				}
			}
		}
		/// <summary>Encode input value</summary>
		/// <returns>Configuration string</returns>
		public String Encode()
		{
			rrServerConnectionXml rr = new rrServerConnectionXml();
			rr.Host = this.Host;
			rr.Port = this.Port;
			rr.Transport = this.Transport;
			rr.SPN = this.SPN;
			//	NETWORK CREDENTIAL
			if (this.Credential != null)
			{
				// The format always writes three parts, so a null domain ends in a trailing ';'
				// that Decode reads back as an empty domain.
				string txt = String.Format("{0};{1};{2}", this.Credential.UserName, this.Credential.Password, this.Credential.Domain);
				// CryptKey is the last 25 characters of the GUID's 32-digit N form, taken from the
				// runtime type, and Decode uses the same key.
				rr.Credential = MELDADEX.APP.Core.Cryptographer.Encrypt(txt, CryptKey);
			}

			// Without a credential the Credential element stays null, and decoding such a string
			// keeps whatever credential the object already holds.
			return ObjectEncoder.ToString(rr);
		}

		/// <summary>Encryption key derived from the type's GUID</summary>
		private string CryptKey { get { return this.GetType().GUID.ToString("N").Substring(7); } }
	}
	/// <summary>Object encoding class</summary>
	[XmlRoot("Connection")]
	public class rrServerConnectionXml
	{
		/// <summary>Host name</summary>
		public string Host;
		/// <summary>Server port</summary>
		public int Port;
		/// <summary>Transport protocol</summary>
		public EndpointTransportEnum Transport;
		/// <summary>Service principal name on the server side (SOAP and WSHttp)</summary>
		public string SPN;
		/// <summary>Encrypted username, password and domain</summary>
		public string Credential;
	}
}
