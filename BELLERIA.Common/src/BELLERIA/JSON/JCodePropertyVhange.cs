using System;

namespace BELLERIA.JSON
{
    /// <summary>
    /// Arguments of JsonableElement.OnCodeValueChanged: the element's key before and after the
    /// change, so a collection can move the element to its new key in ItemsDictionary.
    /// </summary>
    public class JCodePropertyVhange : EventArgs
    {
        public string OldCode { get; }
        public string NewCode { get; }

        public JCodePropertyVhange(string oldCode, string newCode)
        {
            OldCode = oldCode;
            NewCode = newCode;
        }
    }
}
