// The components of this part name the user-value attribute as it stands in the pipe network
// model's namespace of their version; the built one is the hydraulic core's.
global using UserValuePropertyAttribute = Talrovel.Core.Hydraulic.Bauteile.UserValuePropertyAttribute;
