/*
 * Holds one command string, set through the constructor or the codeContext property and read back
 * through that property.
 */
namespace interpreterBLL
{
    class renameContext
    {
        private string codecontext;
        public renameContext() { }
        public renameContext(string codecontext)
        {
            this.codecontext = codecontext;
        }
        public string codeContext
        {
            get
            {
                return codecontext;
            }
            set {
                codecontext = value;
            }
        }
    }
}
