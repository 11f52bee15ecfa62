namespace ALROREN.Common.Assemblies
{
    using System;
    using System.Reflection;
    using System.Security;

    /// <summary>
    /// Product and assembly version strings shared by assemblies; changing a constant needs a
    /// rebuild of every user, since const values are copied at compile time.
    /// </summary>
    internal class BaseVersion
    {
        /// <summary>
        /// short product name (e.g. shown in manuals, inserted in data files,...)
        /// </summary>
        public const string ProductShort = "Core components";

        /// <summary>
        /// long product name (only shown in setup application)
        /// </summary>
        public const string ProductLong = "Core components";

        /// <summary>
        /// company name used in some strings, shown in manuals etc.
        /// </summary>
        public const string CompanyShort = "ALROREN";

        /// <summary>
        /// company name used in long legal strings of manuals, setup and documents
        /// </summary>
        public const string CompanyLong = "Northwind Controls Ltd.";

        /// <summary>
        /// short copyright string, used in manuals etc.
        /// </summary>
        /// <remarks>For toolbox example: "Copyright 2008 - 2011"</remarks>
        public const string CopyrightShort = @"Copyright © 2011 - 2022";

        /// <summary>
        /// extended copyright string used in setup or technical documents
        /// </summary>
        public const string CopyrightLong = @"Copyright © Northwind Controls Ltd. 2011 - 2022";
        // internal version of product, update for every release
        public const string ProductVersion = null;
        /// <summary>
        /// Major or minor version of product
        /// </summary>
        public const string ProductVersionMajor = "2";

        /// <summary>
        /// Paired with ProductVersionMajor to form the product version, e.g. "2" and "4".
        /// </summary>
        public const string ProductVersionMinor = "4";

        /// <summary>
        /// Product identification number.
        /// </summary>
        public const int ProductId = 10;

        /// <summary>
        /// current version of assembly (e.g. 1.0 for a new major version)
        /// </summary>
        /// <remarks>
        /// In general this this value should only be changed by full releases (alpha and
        /// final releases), not by internal releases (beta versions).
        /// A change ensures that the assembly has a complete new initial status for clients.
        /// </remarks>
        public const string AssemblyVersionMajor = "1";

        /// <summary>
        /// custom build number
        /// </summary>
        /// <remarks>
        /// In most cases this is 0, since the internal version number have the basic revision id.
        /// This can be increased, when a remote flash to the clients is required, but the source code
        /// revison shouldn't be changed (e.g. for prototypes, since a full update is required after prototype)
        /// </remarks>
        public const string AssemblyVersionMinor = "0";

    }

    /// <summary>
    /// product id attribute for assemblies
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    internal sealed class AssemblyProductIdAttribute : Attribute
    {
        /// <summary>
        /// unique product id
        /// </summary>
        int productId;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id"></param>
        public AssemblyProductIdAttribute(int id)
        {
            // Stored as given; no range or uniqueness check is done here.
            this.productId = id;
        }

        /// <summary>
        /// assigned product ID
        /// </summary>
        public int ProductId
        {
            get
            {
                return this.productId;
            }
            set
            {
                this.productId = value;
            }
        }
    }


}
