namespace Lannonex.Data.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class BasicText {
        
        private static System.Resources.ResourceManager _resourceManager;
                
        private static object _internalSyncObject;
        
        private static System.Globalization.CultureInfo _resourceCulture;
        
        public BasicText() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {

                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                public static System.Resources.ResourceManager ResourceManager {
                    get {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            System.Threading.Monitor.Enter(InternalSyncObject);
                            try {
                                    if (object.ReferenceEquals(_resourceManager, null)) {

                                        System.Threading.Interlocked.Exchange(ref _resourceManager,
                                            new System.Resources.ResourceManager("Lannonex.Data.Properties.BasicText", typeof(BasicText).Assembly));
                                    }
                            } finally {
                                System.Threading.Monitor.Exit(InternalSyncObject);
                            }
                        }
                        return _resourceManager;
                    }
                }
                
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                public static System.Globalization.CultureInfo Culture {
                    get {
                        return _resourceCulture;
                    }
                    set {
                        _resourceCulture = value;
                    }
                }
        
                public static string AnyUnspecified {
                    get {
                        return ResourceManager.GetString("AnyUnspecified", _resourceCulture);
                    }
                }
        
                public static string boolean_false {
                    get {
                        return ResourceManager.GetString("boolean_false", _resourceCulture);
                    }
                }
        
                public static string boolean_true {
                    get {
                        return ResourceManager.GetString("boolean_true", _resourceCulture);
                    }
                }
        
                public static string double_nan {
                    get {
                        return ResourceManager.GetString("double_nan", _resourceCulture);
                    }
                }
        
                public static string double_neg_inf {
                    get {
                        return ResourceManager.GetString("double_neg_inf", _resourceCulture);
                    }
                }
        
                public static string double_pos_inf {
                    get {
                        return ResourceManager.GetString("double_pos_inf", _resourceCulture);
                    }
                }
        
                public static string LastDayOfMonth {
                    get {
                        return ResourceManager.GetString("LastDayOfMonth", _resourceCulture);
                    }
                }
        
                public static string not_implemented_value {
                    get {
                        return ResourceManager.GetString("not_implemented_value", _resourceCulture);
                    }
                }
        
                public static string null_value {
                    get {
                        return ResourceManager.GetString("null_value", _resourceCulture);
                    }
                }
                
                public class ResourceNames{
                
                        /// <summary>
                        ///   looks up the AnyUnspecified
                        /// </summary>
                        public const string AnyUnspecified = "AnyUnspecified";
                
                        /// <summary>
                        ///   looks up the boolean_false
                        /// </summary>
                        public const string boolean_false = "boolean_false";
                
                        /// <summary>
                        ///   looks up the boolean_true
                        /// </summary>
                        public const string boolean_true = "boolean_true";
                
                        /// <summary>
                        ///   looks up the double_nan
                        /// </summary>
                        public const string double_nan = "double_nan";
                
                        /// <summary>
                        ///   looks up the double_neg_inf
                        /// </summary>
                        public const string double_neg_inf = "double_neg_inf";
                
                        /// <summary>
                        ///   looks up the double_pos_inf
                        /// </summary>
                        public const string double_pos_inf = "double_pos_inf";
                
                        /// <summary>
                        ///   looks up the LastDayOfMonth
                        /// </summary>
                        public const string LastDayOfMonth = "LastDayOfMonth";
                
                        /// <summary>
                        ///   looks up the not_implemented_value
                        /// </summary>
                        public const string not_implemented_value = "not_implemented_value";
                
                        /// <summary>
                        ///   looks up the null_value
                        /// </summary>
                        public const string null_value = "null_value";
                    }
    }
}
