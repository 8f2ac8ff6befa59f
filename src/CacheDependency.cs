using System.Web;
using System.Web.Caching;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform
{
    public class CacheDependency
    {
        /// Instance member variables
        /// 
        private System.Web.Caching.CacheDependency webCacheDependency;
        private string fileName;
        private string filePath;
        private string fullyQualfiedFileName;

        /// <summary>
        /// Creates a cache dependency for a file.
        /// </summary>
        ///       
        public CacheDependency( string fullyQualfiedFileName )
        {
            // Validate the parameter
            ParameterValidator.VerifyString( fullyQualfiedFileName );

            // Get instance data from fully qualifed file path.
            System.IO.FileInfo file = new System.IO.FileInfo( fullyQualfiedFileName );
            // Outside an ASP.NET request WebCacheDependency stays null, so internal callers must
            // check it before use.
            if (HttpContext.Current != null)
            {
                // Use ASP.NET cache dependency object to create a web cache dependency between a .NET framework object 
                // and the fully qualified file path.   
                webCacheDependency = new System.Web.Caching.CacheDependency( file.FullName );
            }

            // FileInfo resolves a relative path against the current directory, so the stored name
            // is always absolute.
            this.fullyQualfiedFileName = file.FullName;
            // DirectoryName is null for a root path, so FilePath can be null.
            this.filePath = file.DirectoryName;
            this.fileName = file.Name;                        
        }

        /// <summary>
        /// The .NET framework reference to the file that will be associated with a file name cache key.  
        /// </summary>
        internal System.Web.Caching.CacheDependency WebCacheDependency
        {
            get
            {
                return webCacheDependency;
            }
        }

        /// <summary>
        /// The fully qualified path name including the file name.
        /// </summary>
        public string FullyQualfiedFileName
        {
            get
            {
                return fullyQualfiedFileName;
            }
        }

        /// <summary>
        /// The name of the file.
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        /// <summary>
        /// The directory of the file
        /// </summary>
        internal string FilePath
        {
            get
            {
                return filePath;
            }
        }


    }}
