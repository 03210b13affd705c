/*
 * Exception subclass without a message constructor, so Message stays the base default.
 */
using System;

namespace cz.evvilia.Evvilia
{
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException() 
        {
        }
    }
}
