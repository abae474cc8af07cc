// The host's part: creates the stand-in CorelDRAW Application and shows the docker in a window.
using System;
using System.Windows;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var corel = new Corel.Interop.VGCore.Application();
            var janela = new Window
            {
                Title = "LandeTra",
                Width = 420,
                Height = 700,
                Content = new LandeTra.DockerUI(corel)
            };
            new System.Windows.Application().Run(janela);
        }
    }
}
