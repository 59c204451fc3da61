/*
 * Fetches a resource list from the resource API for a given mode and returns a result whose list
 * is never null. GetResouce fills the mode's filter into the query URL, performs a synchronous GET
 * and deserialises the JSON. It substitutes an empty list for a null result or null list, then
 * stamps the mode.
 */
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.Res
{
    public class ResouceBll
    {
        public static string ResourceApiHost = Constants.BP_URL_PREFIX + "resource/get_list";

        public static GetResourceRes GetResouce(ResouceMode resmode)
        {
            GetResourceRes rst = null;
            string Url = "{0}?filter={1}&version=8.3.3&return_type=json&from=client";
            // File, Image and Mark map to the filters "doc", "Image" and "mark".
            switch (resmode)
            {
                case ResouceMode.File:
                    Url = String.Format(Url, ResourceApiHost, "doc");
                    break;
                case ResouceMode.Image:
                    Url = String.Format(Url, ResourceApiHost, "Image");
                    break;
                case ResouceMode.Mark:
                    Url = String.Format(Url, ResourceApiHost, "mark");
                    break;
            }

           var fs= BaseHttp.SyncGet(Url, "");

            rst = JsonHelper.DeserializeJsonObj<GetResourceRes>(fs);
            if (rst == null)
            {
                rst = new GetResourceRes();
                rst.list = new List<Resource>();
            }
            if (rst.list == null)
            {
                rst.list = new List<Resource>();
            }
            rst.mode = resmode;
            return rst;
        }


    }
}
