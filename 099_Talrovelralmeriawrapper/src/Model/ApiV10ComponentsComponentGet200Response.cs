using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrovel.ralmeria.wrapper.Model
{
    /// <summary>
    /// ApiV10ComponentsComponentGet200Response
    /// </summary>
    [JsonConverter(typeof(ApiV10ComponentsComponentGet200ResponseJsonConverter))]
    [DataContract(Name = "_api_v1_0_components_Component_get_200_response")]
    public partial class ApiV10ComponentsComponentGet200Response : AbstractOpenAPISchema, IEquatable<ApiV10ComponentsComponentGet200Response>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiV10ComponentsComponentGet200Response" /> class
        /// with the <see cref="DreiWegeMischer" /> class
        /// </summary>
        /// <param name="actualInstance">An instance of DreiWegeMischer.</param>
        public ApiV10ComponentsComponentGet200Response(DreiWegeMischer actualInstance)
        {
            this.IsNullable = false;
            this.SchemaType= "oneOf";
            // validate the actualInstance is not null
            if (actualInstance == null)
            {
                throw new ArgumentException("Invalid instance found. Must not be null.");
            }
            else
            {
                this.ActualInstance = actualInstance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiV10ComponentsComponentGet200Response" /> class
        /// with the <see cref="FrischwasserStation" /> class
        /// </summary>
        /// <param name="actualInstance">An instance of FrischwasserStation.</param>
        public ApiV10ComponentsComponentGet200Response(FrischwasserStation actualInstance)
        {
            this.IsNullable = false;
            this.SchemaType= "oneOf";
            // validate the actualInstance is not null
            if (actualInstance == null)
            {
                throw new ArgumentException("Invalid instance found. Must not be null.");
            }
            else
            {
                this.ActualInstance = actualInstance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiV10ComponentsComponentGet200Response" /> class
        /// with the <see cref="Pumpe" /> class
        /// </summary>
        /// <param name="actualInstance">An instance of Pumpe.</param>
        public ApiV10ComponentsComponentGet200Response(Pumpe actualInstance)
        {
            this.IsNullable = false;
            this.SchemaType= "oneOf";
            // validate the actualInstance is not null
            if (actualInstance == null)
            {
                throw new ArgumentException("Invalid instance found. Must not be null.");
            }
            else
            {
                this.ActualInstance = actualInstance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiV10ComponentsComponentGet200Response" /> class
        /// with the <see cref="Rohr" /> class
        /// </summary>
        /// <param name="actualInstance">An instance of Rohr.</param>
        public ApiV10ComponentsComponentGet200Response(Rohr actualInstance)
        {
            this.IsNullable = false;
            this.SchemaType= "oneOf";
            // validate the actualInstance is not null
            if (actualInstance == null)
            {
                throw new ArgumentException("Invalid instance found. Must not be null.");
            }
            else
            {
                this.ActualInstance = actualInstance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiV10ComponentsComponentGet200Response" /> class
        /// with the <see cref="ThermoTank" /> class
        /// </summary>
        /// <param name="actualInstance">An instance of ThermoTank.</param>
        public ApiV10ComponentsComponentGet200Response(ThermoTank actualInstance)
        {
            this.IsNullable = false;
            this.SchemaType= "oneOf";
            // validate the actualInstance is not null
            if (actualInstance == null)
            {
                throw new ArgumentException("Invalid instance found. Must not be null.");
            }
            else
            {
                this.ActualInstance = actualInstance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiV10ComponentsComponentGet200Response" /> class
        /// with the <see cref="Winkel" /> class
        /// </summary>
        /// <param name="actualInstance">An instance of Winkel.</param>
        public ApiV10ComponentsComponentGet200Response(Winkel actualInstance)
        {
            this.IsNullable = false;
            this.SchemaType= "oneOf";
            // validate the actualInstance is not null
            if (actualInstance == null)
            {
                throw new ArgumentException("Invalid instance found. Must not be null.");
            }
            else
            {
                this.ActualInstance = actualInstance;
            }
        }

        private Object _actualInstance;

        /// <summary>
        /// Gets or Sets ActualInstance
        /// </summary>
        public override Object ActualInstance
        {
            get
            {
                return _actualInstance;
            }
            set
            {
                if (value.GetType() == typeof(DreiWegeMischer))
                {
                    this._actualInstance = value;
                }
                else
                if (value.GetType() == typeof(FrischwasserStation))
                {
                    this._actualInstance = value;
                }
                else
                if (value.GetType() == typeof(Pumpe))
                {
                    this._actualInstance = value;
                }
                else
                if (value.GetType() == typeof(Rohr))
                {
                    this._actualInstance = value;
                }
                else
                if (value.GetType() == typeof(ThermoTank))
                {
                    this._actualInstance = value;
                }
                else
                if (value.GetType() == typeof(Winkel))
                {
                    this._actualInstance = value;
                }
                else
                {
                    throw new ArgumentException("Invalid instance found. Must be the following types: DreiWegeMischer, FrischwasserStation, Pumpe, Rohr, ThermoTank, Winkel");
                }
            }
        }

        /// <summary>
        /// Get the actual instance of `DreiWegeMischer`. If the actual instance is not `DreiWegeMischer`,
        /// the InvalidClassException will be thrown
        /// </summary>
        /// <returns>An instance of DreiWegeMischer</returns>
        public DreiWegeMischer GetDreiWegeMischer()
        {
            return (DreiWegeMischer)this.ActualInstance;
        }

        /// <summary>
        /// Get the actual instance of `FrischwasserStation`. If the actual instance is not `FrischwasserStation`,
        /// the InvalidClassException will be thrown
        /// </summary>
        /// <returns>An instance of FrischwasserStation</returns>
        public FrischwasserStation GetFrischwasserStation()
        {
            return (FrischwasserStation)this.ActualInstance;
        }

        /// <summary>
        /// Get the actual instance of `Pumpe`. If the actual instance is not `Pumpe`,
        /// the InvalidClassException will be thrown
        /// </summary>
        /// <returns>An instance of Pumpe</returns>
        public Pumpe GetPumpe()
        {
            return (Pumpe)this.ActualInstance;
        }

        /// <summary>
        /// Get the actual instance of `Rohr`. If the actual instance is not `Rohr`,
        /// the InvalidClassException will be thrown
        /// </summary>
        /// <returns>An instance of Rohr</returns>
        public Rohr GetRohr()
        {
            return (Rohr)this.ActualInstance;
        }

        /// <summary>
        /// Get the actual instance of `ThermoTank`. If the actual instance is not `ThermoTank`,
        /// the InvalidClassException will be thrown
        /// </summary>
        /// <returns>An instance of ThermoTank</returns>
        public ThermoTank GetThermoTank()
        {
            return (ThermoTank)this.ActualInstance;
        }

        /// <summary>
        /// Get the actual instance of `Winkel`. If the actual instance is not `Winkel`,
        /// the InvalidClassException will be thrown
        /// </summary>
        /// <returns>An instance of Winkel</returns>
        public Winkel GetWinkel()
        {
            return (Winkel)this.ActualInstance;
        }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ApiV10ComponentsComponentGet200Response {\n");
            sb.Append("  ActualInstance: ").Append(ActualInstance).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            return JsonConvert.SerializeObject(this.ActualInstance, AbstractOpenAPISchema.SerializerSettings);
        }

        /// <summary>
        /// Converts the JSON string into an instance of ApiV10ComponentsComponentGet200Response
        /// </summary>
        /// <param name="jsonString">JSON string</param>
        /// <returns>An instance of ApiV10ComponentsComponentGet200Response</returns>
        public static ApiV10ComponentsComponentGet200Response FromJson(string jsonString)
        {
            ApiV10ComponentsComponentGet200Response newApiV10ComponentsComponentGet200Response = null;
            
            if (string.IsNullOrEmpty(jsonString))
            {
                return newApiV10ComponentsComponentGet200Response;
            }

            int match = 0;
            List<string> matchedSchemas = new List<string>();
            try
            {
                if (typeof(DreiWegeMischer).GetProperty("AdditionalProperties") == null)
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<DreiWegeMischer>(jsonString, AbstractOpenAPISchema.SerializerSettings));
                }
                else
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<DreiWegeMischer>(jsonString, AbstractOpenAPISchema.AdditionalPropertiesSerializerSettings));
                }
                matchedSchemas.Add("DreiWegeMischer");
                match++;
            }
            catch (Exception)
            {
            }

            try
            {
                if (typeof(FrischwasserStation).GetProperty("AdditionalProperties") == null)
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<FrischwasserStation>(jsonString, AbstractOpenAPISchema.SerializerSettings));
                }
                else
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<FrischwasserStation>(jsonString, AbstractOpenAPISchema.AdditionalPropertiesSerializerSettings));
                }
                matchedSchemas.Add("FrischwasserStation");
                match++;
            }
            catch (Exception)
            {
            }

            try
            {
                if (typeof(Pumpe).GetProperty("AdditionalProperties") == null)
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<Pumpe>(jsonString, AbstractOpenAPISchema.SerializerSettings));
                }
                else
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<Pumpe>(jsonString, AbstractOpenAPISchema.AdditionalPropertiesSerializerSettings));
                }
                matchedSchemas.Add("Pumpe");
                match++;
            }
            catch (Exception)
            {
            }

            try
            {
                if (typeof(Rohr).GetProperty("AdditionalProperties") == null)
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<Rohr>(jsonString, AbstractOpenAPISchema.SerializerSettings));
                }
                else
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<Rohr>(jsonString, AbstractOpenAPISchema.AdditionalPropertiesSerializerSettings));
                }
                matchedSchemas.Add("Rohr");
                match++;
            }
            catch (Exception)
            {
            }

            try
            {
                if (typeof(ThermoTank).GetProperty("AdditionalProperties") == null)
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<ThermoTank>(jsonString, AbstractOpenAPISchema.SerializerSettings));
                }
                else
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<ThermoTank>(jsonString, AbstractOpenAPISchema.AdditionalPropertiesSerializerSettings));
                }
                matchedSchemas.Add("ThermoTank");
                match++;
            }
            catch (Exception)
            {
            }

            try
            {
                if (typeof(Winkel).GetProperty("AdditionalProperties") == null)
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<Winkel>(jsonString, AbstractOpenAPISchema.SerializerSettings));
                }
                else
                {
                    newApiV10ComponentsComponentGet200Response = new ApiV10ComponentsComponentGet200Response(JsonConvert.DeserializeObject<Winkel>(jsonString, AbstractOpenAPISchema.AdditionalPropertiesSerializerSettings));
                }
                matchedSchemas.Add("Winkel");
                match++;
            }
            catch (Exception)
            {
            }

            if (match == 0)
            {
                throw new InvalidDataException("The JSON string `" + jsonString + "` cannot be deserialized into any schema defined.");
            }
            else if (match > 1)
            {
                throw new InvalidDataException("The JSON string `" + jsonString + "` incorrectly matches more than one schema (should be exactly one match): " + string.Join(",", matchedSchemas));
            }

            // deserialization is considered successful at this point if no exception has been thrown.
            return newApiV10ComponentsComponentGet200Response;
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as ApiV10ComponentsComponentGet200Response);
        }

        /// <summary>
        /// Returns true if ApiV10ComponentsComponentGet200Response instances are equal
        /// </summary>
        /// <param name="input">Instance of ApiV10ComponentsComponentGet200Response to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ApiV10ComponentsComponentGet200Response input)
        {
            if (input == null)
                return false;

            return this.ActualInstance.Equals(input.ActualInstance);
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.ActualInstance != null)
                    hashCode = hashCode * 59 + this.ActualInstance.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// Custom JSON converter for ApiV10ComponentsComponentGet200Response
    /// </summary>
    public class ApiV10ComponentsComponentGet200ResponseJsonConverter : JsonConverter
    {
        /// <summary>
        /// To write the JSON string
        /// </summary>
        /// <param name="writer">JSON writer</param>
        /// <param name="value">Object to be converted into a JSON string</param>
        /// <param name="serializer">JSON Serializer</param>
        public override void WriteJson(JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            writer.WriteRawValue((string)(typeof(ApiV10ComponentsComponentGet200Response).GetMethod("ToJson").Invoke(value, null)));
        }

        /// <summary>
        /// To convert a JSON string into an object
        /// </summary>
        /// <param name="reader">JSON Reader</param>
        /// <param name="objectType">Object type</param>
        /// <param name="existingValue">Existing value</param>
        /// <param name="serializer">JSON Serializer</param>
        /// <returns>The object converted from the JSON string</returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            switch (reader.TokenType) 
            {
                case JsonToken.StartObject:
                    return ApiV10ComponentsComponentGet200Response.FromJson(Newtonsoft.Json.Linq.JObject.Load(reader).ToString(Formatting.None));
                case JsonToken.StartArray:
                    return ApiV10ComponentsComponentGet200Response.FromJson(Newtonsoft.Json.Linq.JArray.Load(reader).ToString(Formatting.None));
                default:
                    return null;
           }
        }
 
        /// <summary>
        /// Check if the object can be converted
        /// </summary>
        /// <param name="objectType">Object type</param>
        /// <returns>True if the object can be converted</returns>
        public override bool CanConvert(Type objectType)
        {
            return false;
        }
    }

}
