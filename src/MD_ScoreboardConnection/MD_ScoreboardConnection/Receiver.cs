/*
 * Holds the assemblies specific to one receiver, which the connection appends to its own list when
 * encoding or decoding that receiver's messages.
 */
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace GALRARIX.ScoreboardConnection
{
    public abstract class ScoreboardConnectionReceiverBase
    {
        // Private Attributes
        List<Assembly> m_oSearchAssemblies = new List<Assembly>();

        // Protected Constructors
        protected ScoreboardConnectionReceiverBase()
        {
        }

        // Public Methods
        public void AddSearchAssembly(Assembly TheAssembly)
        {
            // No duplicate check here; SearchAssemblies returns a read-only view over this list,
            // so later additions show through it.
            m_oSearchAssemblies.Add(TheAssembly);
        }

        // Public Properties
        public ReadOnlyCollection<Assembly> SearchAssemblies
        {
            get
            {
                return m_oSearchAssemblies.AsReadOnly();
            }
        }
    }
}
