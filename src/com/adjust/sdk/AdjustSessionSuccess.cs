/*
 * Holds the details of a successful analytics session, filled either from a string map or from a
 * JSON string, with the same keys as the failure type but no retry flag. The nested response
 * becomes JsonResponse only when it parses as a JSON object; otherwise it stays null.
 * BuildJsonResponseFromString can rebuild it later, and GetJsonResponse returns it as compact
 * text.
 */
using System.Collections.Generic;

namespace com.adjust.sdk {
    public class AdjustSessionSuccess {
        public string Adid { get; set; }
        public string Message { get; set; }
        public string Timestamp { get; set; }
        public Dictionary<string, object> JsonResponse { get; set; }

        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public AdjustSessionSuccess() {
        }

        public AdjustSessionSuccess(Dictionary<string, string> sessionSuccessDataMap) {
            // A null map yields an object with every property null.
            if (sessionSuccessDataMap == null) {
                return;
            }
            Adid = AdjustUtils.TryGetValue(sessionSuccessDataMap, AdjustUtils.KeyAdid);
            Message = AdjustUtils.TryGetValue(sessionSuccessDataMap, AdjustUtils.KeyMessage);
            Timestamp = AdjustUtils.TryGetValue(sessionSuccessDataMap, AdjustUtils.KeyTimestamp);
            // The response text is parsed as JSON; the two checks keep JsonResponse null when
            // parsing fails or the result is not an object.
            JSONNode jsonResponseJSONNode = JSON.Parse(AdjustUtils.TryGetValue(sessionSuccessDataMap, AdjustUtils.KeyJsonResponse));
            if (jsonResponseJSONNode != null && jsonResponseJSONNode.AsObject != null) {
                JsonResponse = new Dictionary<string, object>();
                AdjustUtils.WriteJsonResponseDictionary(jsonResponseJSONNode.AsObject, JsonResponse);
            }
        }

        public AdjustSessionSuccess(string jsonString) {
            var jsonNode = JSON.Parse (jsonString);
            // Unparseable input leaves every property null.
            if (jsonNode == null) {
                return;
            }
            Adid = AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyAdid);
            Message = AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyMessage);
            Timestamp = AdjustUtils.GetJsonString(jsonNode, AdjustUtils.KeyTimestamp);
            var jsonResponseJSONNode = jsonNode[AdjustUtils.KeyJsonResponse];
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
