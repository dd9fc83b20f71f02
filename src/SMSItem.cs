/*
 * Holds one outgoing message and its send result. ToXmlMessage renders it as a message element,
 * escaping the phone and body but inserting the key as given.
 */
using System.Security;

namespace program
{
    class SMSItem
    {
        public string Phone { get; set; }
        public string Message { get; set; }
        public bool IsSent { get; set; }
        public string Id { get; set; }
        public MessageStateEnum Status { get; set; }

        public string ToXmlMessage(string messageKey)
        {
            return string.Format("<message><key>{0}</key><recipient>{1}</recipient><body>{2}</body></message>", messageKey, SecurityElement.Escape(Phone), SecurityElement.Escape(Message));
        }
    }
}
