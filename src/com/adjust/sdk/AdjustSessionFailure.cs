/*
 * Holds the details of a failed analytics session, filled either from a string map or from a JSON
 * string. Both paths read the same keys from AdjustUtils; the nested response is copied into
 * JsonResponse only when it parses as a JSON object, otherwise it stays null.
 * BuildJsonResponseFromString can fill or replace JsonResponse later, and GetJsonResponse turns it
 * back into compact text.
 */
using System;
using System.Collections.Generic;

namespace com.adjust.sdk {
    public class AdjustSessionFailure {
        public string Adid { get; set; }
        public string Message { get; set; }
        public string Timestamp { get; set; }
        public bool WillRetry { get; set; }
        public Dictionary<string, object> JsonResponse { get; set; }

        /// <summary>
        /// Leaves every property at its default, null or false.
        /// </summary>
        public AdjustSessionFailure() {
        }

        public AdjustSessionFailure(Dictionary<string, string> sessionFailureDataMap) {
            if (sessionFailureDataMap == null) {
                return;
            }
            Adid = AdjustUtils.TryGetValue(sessionFailureDataMap, AdjustUtils.KeyAdid);
            Message = AdjustUtils.TryGetValue(sessionFailureDataMap, AdjustUtils.KeyMessage);
            Timestamp = AdjustUtils.TryGetValue(sessionFailureDataMap, AdjustUtils.KeyTimestamp);
            bool willRetryBool;
            // TryParse keeps WillRetry false when the value is missing or not true or false, so
            // bad input never throws here.
            if (Boolean.TryParse(AdjustUtils.TryGetValue(sessionFailureDataMap, AdjustUtils.KeyWillRetry), out willRetryBool)) {
                WillRetry = willRetryBool;
            }
            JSONNode jsonResponseJSONNode = JSON.Parse(AdjustUtils.TryGetValue(sessionFailureDataMap, AdjustUtils.KeyJsonResponse));
            if (jsonResponseJSONNode != null && jsonResponseJSONNode.AsObject != null) {
                JsonResponse = new Dictionary<string, object>();
                AdjustUtils.WriteJsonResponseDictionary(jsonResponseJSONNode.AsObject, JsonResponse);
            }
        }

        public AdjustSessionFailure(string jsonString) {
            var jsonNode = JSON.Parse (jsonString);
            if (jsonNode == null) {
                return;
            }

            Adid = AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyAdid);
            Message = AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyMessage);
            Timestamp = AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyTimestamp);
            // Unlike the map constructor, Convert.ToBoolean throws a FormatException for text
            // other than true or false, though a null string yields false.
            WillRetry = Convert.ToBoolean(AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyWillRetry));
            var jsonResponseJSONNode = jsonNode[AdjustUtils.KeyJsonResponse];
            // A missing or non-object response leaves JsonResponse null while the other fields
            // stay filled.
            if (jsonResponseJSONNode == null) {
                return;
            }
            if (jsonResponseJSONNode.AsObject == null) {
                return;
            }

            JsonResponse = new Dictionary<string, object>();
            AdjustUtils.WriteJsonResponseDictionary(jsonResponseJSONNode.AsObject, JsonResponse);
        }

        public void BuildJsonResponseFromString(string jsonResponseString) {
            JSONNode jsonResponseJSONNode = JSON.Parse(jsonResponseString);
            if (jsonResponseJSONNode == null) {
                return;
            }
            // Any earlier JsonResponse is discarded and rebuilt from the new text.
            JsonResponse = new Dictionary<string, object>();
            AdjustUtils.WriteJsonResponseDictionary(jsonResponseJSONNode.AsObject, JsonResponse);
        }

        public string GetJsonResponse() {
            return AdjustUtils.GetJsonResponseCompact(JsonResponse);
        }
    }
}
