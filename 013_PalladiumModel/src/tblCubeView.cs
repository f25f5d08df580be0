/*
 * Maps a cube view keyed by a name of up to 100 characters. It carries an SQL view name of up to
 * 200 characters, a description and a custom-view flag, with the cubes, tracking rows and per-user
 * cube rows linked to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblCubeView
    {
        [Key, StringLength(100)]
        public string strViewName { get; set; }

        /// <summary>
        /// Up to 200 characters, twice the width of the key name above.
        /// </summary>
        [Required, StringLength(200)]
        public string strSQLViewName { get; set; }

        [Required, StringLength(100)]
        public string strDesc { get; set; }
        public bool bitCustomView { get; set; }


        public virtual ICollection<tblCube> tblCubes { get; set; }
        public virtual ICollection<tblCubeTracking> tblCubeTrackings { get; set; }
        public virtual ICollection<tblUsersCube> tblUsersCubes { get; set; }

        /// <summary>
        /// All three collections begin empty, so a new view never exposes a null collection.
        /// </summary>
        public tblCubeView()
        {
            tblCubes = new HashSet<tblCube>();
            tblCubeTrackings = new HashSet<tblCubeTracking>();
            tblUsersCubes = new HashSet<tblUsersCube>();
        }
    }
}
