using System;

namespace DocumentFormat.OpenXml
{   
    /// <summary>
    /// Provides the data for events that negotiate shared elements. 
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ElementEventArgs : EventArgs
    {
        /// <summary>
        /// Both fields are readonly and are never checked for null. An instance keeps the
        /// references it was constructed with.
        /// </summary>
        private readonly OpenXmlElement _element;
        private readonly OpenXmlElement _parentElement;

        /// <summary>
        /// Constructs a new ElementEventArgs for the specified element and parent element.
        /// </summary>
        public ElementEventArgs(OpenXmlElement element, OpenXmlElement parentElement)
        {
            _element = element;
            _parentElement = parentElement;
        }

        /// <summary>
        /// Gets the newly changed or added element for the ElementEventArgs.
        /// </summary>
        /// <value>The newly changed or added element.</value>
        public OpenXmlElement Element
        {
            get { return _element; }
        }

        /// <summary>
        /// Gets the new parent for the ElementEventArgs.
        /// </summary>
        /// <value>The new parent for the changed or added element.</value>
        public OpenXmlElement ParentElement
        {
            get { return _parentElement; }
        }
    }

}
