using System;
using System.Xml.Schema;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.InstallationQualification
{
    /// <summary>
    /// Install check that reads the value of an environment variable.
    /// </summary>
    class installcheck_Environment : InstallCheck
    {
        /// <summary>
        /// Creates the check with empty variable name and value.
        /// </summary>
        public installcheck_Environment()
            : base("EnvironmentCheck")
        {         
            // Empty, not null, so OnXmlWriteTag always has a string to encode.
            m_EnvVariable = "";
            m_Value = "";
           
        }

        /// <summary>
        /// Name of the environment variable to check
        /// </summary>
        public string Setting
        {
            get { return m_EnvVariable; }
            set { m_EnvVariable = value; }
        }
        /// <summary>
        /// Value of the environment variable to check
        /// </summary>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        #region private fields
        string m_EnvVariable;
        string m_Value;
        #endregion private fields
        #region overrides

        /// <summary>
        /// Writes the variable name and value as attributes.
        /// </summary>
        /// 
        /// <param name="e"></param>
        protected override void OnXmlWriteTag(XmlWriterEventArgs e)
        {
            base.OnXmlWriteTag(e);
            // Values pass through Encode here and Decode in OnXmlReadTag, so the two must stay
            // inverse to each other.
            e.XmlWriter.WriteAttributeString("Variable", Encode(m_EnvVariable));
            e.XmlWriter.WriteAttributeString("Value", Encode(m_Value));
        }

        /// <summary>
        /// Reads the variable name and value from the attributes.
        /// </summary>
        /// 
        /// <param name="e"></param>
        protected override void OnXmlReadTag(XmlElementEventArgs e)
        {
            base.OnXmlReadTag(e);
            // A missing attribute keeps the current value, which is empty for a freshly built
            // check.
            if (e.XmlElement.Attributes["Variable"] != null)
                m_EnvVariable = Decode(e.XmlElement.Attributes["Variable"].InnerText);
            if (e.XmlElement.Attributes["Value"] != null)
                m_Value = Decode(e.XmlElement.Attributes["Value"].InnerText);
        }

        /// <summary>
        /// This method invokes the actual checking of the InstallCheck
        /// </summary>
        public override void RunTest()
        {
            // Set to Failed first, so Status is not left at Success if the lookup throws.
            Status = InstallCheck.InstallCheckStatus.Failed;
            try
            {
                //check the environment
                // Empty when the variable is not defined; the check still reports Success, because
                // it reports the value rather than comparing it with Value.
                ReturnedValue = Environment.GetEnvironmentVariable(m_EnvVariable) ?? "";
                Status = InstallCheck.InstallCheckStatus.Success;
            }
            catch (Exception e)
            {
                // "throw e" resets the stack trace to this line.
                throw e;
            }
        }


        #endregion overrides

    }
}
