/*
 * Serializable settings holder whose only field is a name string.
 */
using System;

namespace fertilizer.context
{
    [Serializable]
    public class GameSettings
    {
        /*
          *****************
          * Public Fields *
          *****************
        */
        public string name;
    }
}
