/*
 * A control whose layouts a repository manager checks in and out, and which lists nested managed
 * controls.
 */
using System.Collections.ObjectModel;

namespace TALRANIA.LayoutTools
{
           public interface IManagedControl
        {
            void CheckIn();
            void Checkout();
            Collection<ILayout> Layouts { get; }
            Collection<IManagedControl> ManagedChildren { get; }
            IRepositoryManager RepositoryManager { get; set; }
        }

}
