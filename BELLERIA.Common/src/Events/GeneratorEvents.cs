/*
 * Defines a read-only event payload holding an error flag, a message and a timestamp, plus a
 * delegate type whose handlers receive the sender and that payload.
 */
using System;

namespace BELLERIA.Common.Events {
    public class GeneratorEvents
    {
        public class InfoArgs
        {
            private bool isError = false;
            public bool IsError
            {
                get { return isError; }
            }

            private string message = String.Empty;
            public string Message {
                get { return message; }
            }


            private DateTime eventDate = DateTime.MinValue;
            public DateTime EventDate{
                get { return eventDate; }
            }

            /// <summary>
            /// The constructor is the only place the fields are set, and the properties have no
            /// setters, so a payload cannot change after it is created.
            /// </summary>
            public InfoArgs(bool isError, string message, DateTime eventDate)
            {
                this.message = message;
                this.eventDate = eventDate;
                this.isError = isError;

            }
        }
        public delegate void InfoEvent(object sender, InfoArgs e);
    }
   
}
