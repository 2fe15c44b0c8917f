// The LicenseAcceptance view models of 229 compiled in here find ImageHelper (Talrovel.Ui.Wpf).
global using Talrovel.Ui.Wpf.Graphics;
