using System;

namespace SELLELOR.Controller.SoapController.Exceptions
{
    /// <summary>
    /// Soap 呼叫發生錯誤。
    /// </summary>
    public class SoapControllerException : Exception
    {
        #region Member variables
        /// <summary>
        /// The fields start as empty strings, so the properties return empty text rather than null
        /// unless a caller assigns null.
        /// </summary>
        private string sSubCode = string.Empty;
        private string sReason = string.Empty;
        private string sResultCode = string.Empty;
        #endregion
        /// <summary>
        /// Neither constructor fills SubCode, Reason or ResultCode; callers set them after
        /// construction.
        /// </summary>
        public SoapControllerException() : base() { }
        public SoapControllerException(string message) : base(message) { }
        /// <summary>
        /// Gets or sets the fault code.
        /// </summary>
        /// <value>The fault code.</value>
        public string SubCode { get { return sSubCode; } set { sSubCode = value; } }
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Reason { get { return sReason; } set { sReason = value; } }
        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        /// <value>The result code.</value>
        public string ResultCode { get { return sResultCode; } set { sResultCode = value; } }
    }
}
