// Stand-in for the native library's StringVectorSerializer and StringVectorDeserializer, which
// turn a StringVec into a JSON array of strings and back.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SolnoLio
{
    public class StringVectorSerializer
    {
        private StringVec _vector;

        public StringVectorSerializer(StringVec vector)
        {
            _vector = vector;
        }

        /// <summary>
        /// For example a vector of "a" and "b" gives ["a","b"]. A null vector gives [].
        /// </summary>
        public string getJsonString()
        {
            string[] items = (_vector == null) ? new string[0] : _vector.ToArray();

            return JsonConvert.SerializeObject(items);
        }
    }

    public class StringVectorDeserializer
    {
        private string _json;

        public StringVectorDeserializer(string json)
        {
            _json = json;
        }

        /// <summary>
        /// Text that is not a JSON array of strings gives an empty vector. A null item becomes "".
        /// </summary>
        public StringVec getVector()
        {
            StringVec vector = new StringVec();

            List<string> items = null;
            try
            {
                items = JsonConvert.DeserializeObject<List<string>>(_json ?? "");
            }
            catch (JsonException)
            {
                items = null;
            }

            if (items != null)
            {
                foreach (string item in items)
                {
                    vector.Add(item ?? "");
                }
            }

            return vector;
        }
    }
}
