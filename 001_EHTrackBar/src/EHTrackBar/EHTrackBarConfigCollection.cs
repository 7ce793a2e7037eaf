/*
 * Ordered list of trackbar configurations with linear lookups by activity, key and name, each
 * returning the first match or null. SetConfigActiv activates the entry with the given key and
 * deactivates every other one.
 */
using System;
using System.ComponentModel;

namespace EHTrackBar
{
    [DesignTimeVisible(true)]
    public class EHTrackBarConfigCollection : System.Collections.ObjectModel.Collection<EHTrackBarConfig>
    {
        public EHTrackBarConfigCollection()
        {

        }
        public EHTrackBarConfig GetFirstActivConfig()
        {
            for ( int i = 0; i < Count; i++ )
            {
                if ( this[i].Active )
                    return this[i];
            }
            // keiner Aktiv
            return null;
        }
        public EHTrackBarConfig GetConfigByKey( Guid key )
        {
            for ( int i = 0; i < Count; i++ )
            {
                if ( this[i].Key.Equals( key ) )
                    return this[i];
            }
            // keiner gefunden
            return null;
        }
        public EHTrackBarConfig GetConfigByName( string name )
        {
            for ( int i = 0; i < Count; i++ )
            {
                // String.Equals here is case-sensitive; entries with a null name are skipped.
                if ( this[i].Name != null  && this[i].Name.Equals( name ) )
                    return this[i];
            }
            // keiner gefunden
            return null;
        }

        /// <summary>
        /// An unknown key leaves every entry inactive; if keys repeat, each matching entry is made
        /// active.
        /// </summary>
        public void SetConfigActiv( Guid key )
        {
            for ( int i = 0; i < Count; i++ )
            {
                if ( this[i].Key.Equals( key ) )
                {
                    this[i].Active = true;
                }
                else
                {
                    this[i].Active = false;
                }
            }
        }
    }
}
