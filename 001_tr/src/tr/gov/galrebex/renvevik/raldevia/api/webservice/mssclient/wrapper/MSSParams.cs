/*
 * Holds the settings a web service client reads: an id, password and DNS name given to the
 * constructor, three query URLs, a request timeout, a connection timeout and two version strings.
 * Each accessor simply reads or writes one field without checks, so URLs stay null until their
 * setters run, and the version strings keep their constructor values because only getters expose
 * them.
 */
using java.lang;
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper {
    
    public class MSSParams : java.lang.Object
    {
        private string majorVersion;
        private string minorVersion;
        private string apId;
        private string pwd;
        private string dnsName;
        private string msspProfileQueryUrl;
        private string msspSignatureQueryUrl;
        private string msspStatusQueryUrl;
        /// <summary>
        /// Starts at 180 in the constructor; the setter accepts any int, including zero or negative
        /// values.
        /// </summary>
        private int msspRequestTimeout;
        /// <summary>
        /// Boxed Integer, so unlike the request timeout it can be set to null; the constructor
        /// starts it at -1.
        /// </summary>
        private Integer connectionTimeoutMs;
        
        public virtual string getMsspProfileQueryUrl()
        {
            return msspProfileQueryUrl;
        }
        
        public virtual string getMsspSignatureQueryUrl()
        {
            return msspSignatureQueryUrl;
        }
        
        public virtual void setMsspRequestTimeout(int msspRequestTimeout)
        {
            this.msspRequestTimeout = msspRequestTimeout;
        }
        
        public virtual int getMsspRequestTimeout()
        {
            return msspRequestTimeout;
        }
        
        public virtual Integer getConnectionTimeoutMs()
        {
            return connectionTimeoutMs;
        }
        
        public virtual void setConnectionTimeoutMs(Integer connectionTimeoutMs)
        {
            this.connectionTimeoutMs = connectionTimeoutMs;
        }
        
        public virtual string getMsspStatusQueryUrl()
        {
            return msspStatusQueryUrl;
        }
        
        public virtual void setMsspStatusQueryUrl(string msspStatusQueryUrl)
        {
            this.msspStatusQueryUrl = msspStatusQueryUrl;
        }
        
        public virtual void setMsspProfileQueryUrl(string msspProfileQueryUrl)
        {
            this.msspProfileQueryUrl = msspProfileQueryUrl;
        }
        
        public virtual void setMsspSignatureQueryUrl(string msspSignatureQueryUrl)
        {
            this.msspSignatureQueryUrl = msspSignatureQueryUrl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MSSParams(string aApId, string aPwd, string aDnsName)
        {
            // Both versions are fixed at "1" here and no setter changes them later.
            this.majorVersion = "1";
            this.minorVersion = "1";
            this.msspRequestTimeout = 180;
            // Integer.valueOf boxes -1 to fit the Integer field.
            this.connectionTimeoutMs = java.lang.Integer.valueOf((-1));
            // The three arguments are stored as given, with no null or empty check.
            this.apId = aApId;
            this.pwd = aPwd;
            this.dnsName = aDnsName;
        }

        /// <summary>
        /// Accessors here use an underscore naming style, unlike the URL and timeout accessors
        /// above, though both just read or write a field.
        /// </summary>
        public virtual string get_apId()
        {
            return this.apId;
        }
        
        public virtual void set_apId(string _apId)
        {
            this.apId = _apId;
        }
        
        public virtual string get_pwd()
        {
            return this.pwd;
        }
        
        public virtual void set_pwd(string _pwd)
        {
            this.pwd = _pwd;
        }
        
        public virtual string get_dnsName()
        {
            return this.dnsName;
        }
        
        public virtual void set_dnsName(string _dnsName)
        {
            this.dnsName = _dnsName;
        }
        
        public virtual string get_majorVersion()
        {
            return this.majorVersion;
        }
        
        public virtual string get_minorVersion()
        {
            return this.minorVersion;
        }
    }
}
