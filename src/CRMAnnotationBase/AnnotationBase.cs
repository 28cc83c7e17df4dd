using System;
using System.Web;

namespace CRMAnnotationBase
{
    //-------------------------------
    // Class for storing user auth info.
    //-------------------------------
    public class CRMAuthData
    {
        public string userName;
        public string userDomain;
        public string userPass;
        public bool domainRequired;
        public bool savedCredentialsAllowed;
        public bool requestCanceledByUser = false;
    };

    //-------------------------------
    // Delegate for GetCRMCredentials event.
    //-------------------------------
    public delegate void GetCRMCredentialsEvent(CRMAuthData udata);

    //-------------------------------
    // Class for creating a CRM Annotation object.
    //-------------------------------
    public class AnnotationBase
    {
        //-------------------------------
        // Event implementation for GetCRMCredentials
        //-------------------------------
        private GetCRMCredentialsEvent myListeners;
        /// <summary>
        /// The backing delegate is private, so derived classes can raise it only through
        /// GetCRMCredentials.
        /// </summary>
        public event GetCRMCredentialsEvent OnGetCRMCredentials { add { myListeners += value; } remove { myListeners -= value; } }

        /// <summary>
        /// CRMAuthData is a class, so field changes made by listeners are seen by the caller
        /// afterwards. Every subscriber gets the same object, in subscription order.
        /// </summary>
        protected void GetCRMCredentials(CRMAuthData aData)
        {
            // Invoking a null delegate throws, so with no subscribers aData comes back unchanged
            // and requestCanceledByUser stays false.
            if (myListeners != null)
            {
                myListeners(aData); // If event has listeners, invoke them to get users credentials.
            }
        }

        //-------------------------------
        // Method for creating CRM Annotation object.
        //-------------------------------
        public virtual string CreateAnnotation(string srvURL1, string srvURL2, string orgName, string filePath, string entityName, Guid entityID)
        {
            // This is a stub - child classes will override this...
            return (null);
        }
    }

}
