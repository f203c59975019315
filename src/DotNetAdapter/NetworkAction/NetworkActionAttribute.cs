/*
 * Marks methods that RegisterObjectActions registers as network actions; overrides inherit the
 * mark.
 */
using System;

namespace GALRARIX.NetworkScoreboardComponents
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    class NetworkActionAttribute : Attribute
    {
        public NetworkActionAttribute() { }
    }
}
