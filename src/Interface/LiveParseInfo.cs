/*
 * Holds a parse name and a map from option GUIDs to on/off flags.
 */
using System;
using System.Collections.Generic;

namespace BraroVik.Interface
{
    public class LiveParseInfo
    {
        public String Name;
        public Dictionary<Guid, bool> Options;

        public LiveParseInfo()
        {

        }
    }
}
