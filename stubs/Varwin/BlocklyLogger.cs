// Stand-in for the platform's block trace of generated logic: it keeps the open scopes and the
// last block logged in each, and prints nothing. Not the platform, a plain replacement written
// from what this project calls.
using System.Collections.Generic;

namespace Varwin
{
    public interface IBlocklyLogger
    {
        void Log(string blockId);
    }

    public static class BlocklyLogger
    {
        private static readonly List<Scope> OpenScopes = new List<Scope>();

        public static IBlocklyLogger EnterScope(string blockId)
        {
            var scope = new Scope { BlockId = blockId };
            OpenScopes.Add(scope);
            return scope;
        }

        public static void ExitScope(IBlocklyLogger logger)
        {
            OpenScopes.Remove((Scope)logger);
        }

        private sealed class Scope : IBlocklyLogger
        {
            public string BlockId;
            public string LastBlockId;

            public void Log(string blockId)
            {
                LastBlockId = blockId;
            }
        }
    }
}
