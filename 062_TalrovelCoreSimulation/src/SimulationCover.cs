/*
 * Copies the fields of a serialization-model cover into read-only string properties and rebuilds a
 * new cover from them in Save. The parameterless constructor leaves every property but Date as an
 * empty string. The copying constructor assigns each property through a null-conditional read, so
 * a null cover sets all of them to null and replaces those empty-string defaults. CityEx combines
 * State, Zip and City into one display line.
 */
using Talrovel.Core.Simulation.Contracts.Model;

namespace Talrovel.Core.Simulation
{
    /// <summary>
    /// Wrapper for the cover object in the simulation model.
    /// </summary>
    public class SimulationCover
    {
        public SimulationCover()
        {
        }

        /// <summary>
        /// Secures the null references within the hierarchy
        /// </summary>
        public SimulationCover(cover cover)
        {
            Denotation = cover?.denotation;
            Date = cover?.date;
            Madeby = cover?.madeby;
            Title = cover?.title;
            Name = cover?.name;
            Firstname = cover?.firstname;
            Street = cover?.street;
            State = cover?.state;
            Zip = cover?.zip;
            City = cover?.city;
            Competentofficial = cover?.competentofficial;
            Phone = cover?.phone;
            Fax = cover?.fax;
        }

        /// <summary>
        /// Skips empty parts: State "BY", Zip "80331", City "Munich" gives "BY - 80331 Munich";
        /// with no State it gives "80331 Munich"; a null City adds nothing.
        /// </summary>
        public string CityEx
        {
            get
            {
                var cityEx = string.Empty;
                if (!string.IsNullOrEmpty(State)) cityEx += State + " - ";
                if (!string.IsNullOrEmpty(Zip)) cityEx += Zip + " ";
                cityEx += City;

                return cityEx;
            }
        }

        public string City { get; } = string.Empty;

        public string Competentofficial { get; } = string.Empty;

        /// <summary>
        /// Has no initializer, so it is null after the parameterless constructor.
        /// </summary>
        public string Date { get; }

        public string Denotation { get;} = string.Empty;

        public string Fax { get; } = string.Empty;

        public string Firstname { get; } = string.Empty;

        public string Madeby { get; } = string.Empty;

        public string Name { get; } = string.Empty;

        public string Phone { get; } = string.Empty;

        public string State { get; } = string.Empty;

        public string Street { get; } = string.Empty;

        public string Title { get; } = string.Empty;

        public string Zip { get; } = string.Empty;

        /// <summary>
        /// Returns a new cover on each call, so changing the result does not change this wrapper.
        /// </summary>
        public cover Save()
        {
            return new cover
            {
                denotation = Denotation,
                date = Date,
                madeby = Madeby,
                title = Title,
                name = Name,
                firstname = Firstname,
                street = Street,
                state = State,
                zip = Zip,
                city = City,
                competentofficial = Competentofficial,
                phone = Phone,
                fax = Fax
            };
        }
    }
}
