/*
 * Plain Exception subclass; callers may supply a message or none.
 */
using System;

namespace cz.evvilia.Evvilia
{
    public class BadRequestException : Exception
    {
        public BadRequestException()
        {
        }

        /// <summary>
        /// Message is forwarded unchanged to Exception.Message.
        /// </summary>
        public BadRequestException(string message)
            : base(message)
        {
        }
    }
}
