[assembly: Rage.Attributes.Plugin("EUP Menu", Description = "Put on uniforms, build characters and keep outfits.", EntryPoint = "EUPMenu.EntryPoint.Main")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EUPMenu.Tests")]
