// Stand-in for the Windows shell's Shell32 automation objects. Only the members the docker calls:
// a folder from a path or a special-folder number, and a copy into it.
using System;
using System.IO;

namespace Shell32
{
    public interface Folder
    {
        void CopyHere(object vItem, object vOptions);
    }

    public class Shell
    {
        // A number names a special folder (0x14 is the fonts folder); anything else is a path.
        public Folder NameSpace(object vDir)
        {
            if (vDir is int)
                return new PastaShell(Environment.GetFolderPath((Environment.SpecialFolder)(int)vDir));
            return new PastaShell(vDir.ToString());
        }
    }

    class PastaShell : Folder
    {
        private readonly string caminho;

        public PastaShell(string caminho)
        {
            this.caminho = caminho;
        }

        public void CopyHere(object vItem, object vOptions)
        {
            string origem = vItem.ToString();
            string destino = Path.Combine(caminho, Path.GetFileName(origem));
            if (!string.Equals(Path.GetFullPath(origem), Path.GetFullPath(destino), StringComparison.OrdinalIgnoreCase))
                File.Copy(origem, destino, true);
        }
    }
}
