// The part was built with implicit usings, and its files name the exception and text types of
// the messages contracts and the user-value attribute of the hydraulic core without a namespace.
global using System;
global using System.Collections.Generic;
global using System.Linq;
global using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;
global using DitaText = Talrovel.Messages.Contracts.DitaText;
global using UserValuePropertyAttribute = Talrovel.Core.Hydraulic.Bauteile.UserValuePropertyAttribute;
