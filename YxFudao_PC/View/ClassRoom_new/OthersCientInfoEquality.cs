/*
 * Treats two client records as equal whenever their username fields match.
 */
using System.Collections.Generic;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class
    OthersCientInfoEquality
        : IEqualityComparer<ClientInfo>
    {
        public bool Equals(ClientInfo x, ClientInfo y)
        {
            return x.username == y.username;
        }

        public int GetHashCode(ClientInfo obj)
        {
            // A constant hash puts every record in one bucket, leaving Equals alone to decide
            // matches by username.
            return 1;
        }
    }

}
