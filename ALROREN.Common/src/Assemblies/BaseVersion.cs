/*
 * Holds product, company and version constants as const strings, so a derived class such as
 * AppVersion can join them at compile time, and defines an assembly-level attribute that carries
 * an integer product id.
 */
using System.Reflection;
using System;

namespace ALROREN.Common.Assemblies
{
    class BaseVersion
    {
        // These values can  be used in alle managed assemblies
        public const string ProductPrefix = "bt_";
        public const string ProductShort = "ValbeRix";
        public const string ProductLong = "BACnet tools";
        public const string CompanyShort = "ALROREN";
        public const string CompanyLong = "ALROREN Example Software Ltd";
        public const string CopyrightShort = "Copyright © 2011 - 2023";
        public const string CopyrightLong = "Copyright © ALROREN Example Software Ltd 2011 - 2023";
        public const string ProductVersion = "";
        public const string ProductVersionMajor = "2";
        public const string ProductVersionMinor = "4";

        public const int ProductId = 10;

        public const string AssemblyVersionMajor = "1";
        public const string AssemblyVersionMinor = "0";
 
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    sealed class AssemblyProductIdAttribute : Attribute
    {
        private int productId;

        public AssemblyProductIdAttribute(int id)
        {
            productId = id;
        }

        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }
    }
}
