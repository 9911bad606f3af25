/*
 * Defines the concrete participant contract, which adds no members of its own to
 * BaseParticipantDataContract. Its default constructor stamps a participant type value. Its
 * RegisterSubtype feeds both its own factory table and the base class's, so a subtype is found
 * whether parsing starts here or at the base.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class ParticipantDataContract : BaseParticipantDataContract
    {
        public ParticipantDataContract()
        {
			// Only the parameterless constructor sets this; the dictionary constructor leaves
			// __TypeValue to whatever base(json) does.
			__TypeValue = "urn:pelmedex.com:journeymap:participant";
        }

        protected ParticipantDataContract (IDictionary<string, object> json) : base(json)
        {
        }

	
		
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers (builder);
        }

        public static ParticipantDataContract CreateFromJson (string json)
        {
            return ConvertFromJson (JsonParser.ParseObject (json));
        }

        public static ParticipantDataContract ConvertFromJson (IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, ParticipantDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory (json);
                }
            }

            return new ParticipantDataContract (json);
        }

        private readonly static Dictionary<string, Func<IDictionary<string, object>, ParticipantDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParticipantDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParticipantDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Func's covariant result type lets this factory be passed where a factory returning
            // the base type is expected.
            BaseParticipantDataContract.RegisterSubtype(typeName, factory);
        }

        public override String ToString ()
        {
            // Prints only the class name, without any base members.
            return "[ParticipantDataContract]";
        }
    }
}
