using System.Windows.Forms;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Properties window filter.
    /// </summary>
    public class PropertyFilter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyFilter"/> class.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public PropertyFilter(LannonexPropertyFilter filter)
        {
            // A filter value not listed below leaves Text null, so ToString returns null.
            this.Filter = filter;

            switch (filter)
            {
                case LannonexPropertyFilter.All:
                    this.Text = ValbeRix.Properties.Resources.PropertyFilterAll;
                    break;
                case LannonexPropertyFilter.Standard:
                    this.Text = ValbeRix.Properties.Resources.PropertyFilterStandard;
                    break;
                case LannonexPropertyFilter.Proprietary:
                    this.Text = ValbeRix.Properties.Resources.PropertyFilterProprietary;
                    break;
            }
        }

        /// <summary>
        /// Gets the filter.
        /// </summary>
        public LannonexPropertyFilter Filter
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the display text of the class.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text returned here is what list controls show for this entry.
            return this.Text;
        }
    }
}
