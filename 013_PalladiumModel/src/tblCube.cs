/*
 * Maps a cube whose name of up to 100 characters is its key. The cube is tied to a view name and
 * holds its full view definition text. It also links to its tracking entries, to one tblCubeView
 * and to the per-user view rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Model
{
    public class tblCube
    {
        [Key, StringLength(100)]
        public string strCubeName { get; set; }

        [Required, StringLength(100)]
        public string strViewName { get; set; }
        public bool bitCustomCube { get; set; }

        /// <summary>
        /// Required but with no StringLength, so no length cap is declared for the definition.
        /// </summary>
        [Required]
        public string strViewDefinition { get; set; }


        public virtual ICollection<tblCubeTracking> tblCubeTrackings { get; set; }
        public virtual tblCubeView tblCubeView { get; set; }
        public virtual ICollection<tblUsersCubeView> tblUsersCubeViews { get; set; }

        /// <summary>
        /// Only the two collections are set here; tblCubeView stays null until it is assigned or
        /// loaded.
        /// </summary>
        public tblCube()
        {
            tblCubeTrackings = new HashSet<tblCubeTracking>();
            tblUsersCubeViews = new HashSet<tblUsersCubeView>();
        }
    }
}
