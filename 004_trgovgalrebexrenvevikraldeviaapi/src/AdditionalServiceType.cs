/*
 * Holds one additional service entry for XML serialization: a description URI object, an entity of
 * MeshMemberType and any extra elements. Each property only stores and returns its backing field,
 * with no checks.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AdditionalServiceType
    {

        private mssURIType descriptionField;

        private MeshMemberType entityField;

        /// <summary>
        /// Catches every child element the serializer does not map to Description or Entity, so
        /// unknown extensions survive a read and are written back out; a null array writes nothing.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        public mssURIType Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public MeshMemberType Entity
        {
            get
            {
                return this.entityField;
            }
            set
            {
                this.entityField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }
}
