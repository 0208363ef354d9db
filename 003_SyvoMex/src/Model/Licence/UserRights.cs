/*
 * Holds a user name and a list of rights, converted to and from JSON with System.Text.Json.
 * fromJson deserializes into a temporary object and copies it into this instance, which is updated
 * in place.
 */
using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace SyvoMex.Model.Licence
{
    public class UserRights : IJson
    {
        /// <summary>
        /// username or userguid (agendaname)
        /// </summary>
        public string Username { get; set; }
        public List<UserRight> Rights {  get; set; }


        public UserRights()
        {
            Rights = new List<UserRight>();
        }
        /// <summary>
        /// Builds a new list and new UserRight objects, copying seven properties of each. A null
        /// argument or null Rights list throws.
        /// </summary>
        public void copy(UserRights rights)
        {
            Username = rights.Username;
            Rights = new List<UserRight>();
            foreach (var item in rights.Rights)
            {
                Rights.Add(new UserRight()
                {
                    Expiration = item.Expiration, 
                    Feature = item.Feature, 
                    NumberEnrolledInstances = item.NumberEnrolledInstances, 
                    NumberMaximumInstances = item.NumberMaximumInstances, 
                    PrivateKey = item.PrivateKey, 
                    PublicKey = item.PublicKey, 
                    SpecificKey = item.SpecificKey
                });
            }
        }
        /// <summary>
        /// JSON "null" deserializes to null, which copy rejects. Any failure is logged and returns
        /// false.
        /// </summary>
        public bool fromJson(string json)
        {
            try
            {
                UserRights userRights = null;
                userRights = JsonSerializer.Deserialize<UserRights>(json);
                copy(userRights);
                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the public properties Username and Rights.
        /// </summary>
        public string toJson()
        {
            string result = string.Empty;
            result = JsonSerializer.Serialize(this);
            return result;
        }
    }
}
