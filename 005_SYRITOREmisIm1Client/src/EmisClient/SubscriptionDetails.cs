/*
 * A serializable snapshot of user details, system state and subscription items. The item
 * collection is created with each instance, so it starts empty rather than null.
 */
using System;
using System.Collections.ObjectModel;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    [Serializable]
    public class SubscriptionDetails
    {
        public UserDetails UserDetails { get; set; }
        public SystemState SystemState { get; set; }
        public Collection<SubscriptionItem> SubscriptionItems = new Collection<SubscriptionItem>();
    }   
}
