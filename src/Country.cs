/*
 * Builds an EE.Container from a source container and stores the given filename as its Tag.
 */
using System.Windows.Forms;
using EE;

namespace MapToMapConverter
{
    class Country : EE.Container
    {
        public string Tag { get; set; }

        public Country(EE.Container source, string filename) : base(source) { Tag = filename; }
    }
}
