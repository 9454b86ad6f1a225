/*
 * Fetches one year's national holidays from the Google Calendar API and caches them per year.
 * get_holiday checks a static dictionary first and otherwise calls GetNationalHolidays. The
 * two-argument form fixes the calendar id, and the three-argument form builds the request, reads
 * the JSON reply and turns each event into a NationalHoliday. A failed request and a reply without
 * items both give an empty array, which get_holiday stores like any other result.
 */
using System;
using System.Windows;
using System.Net;
using System.IO;
using System.Web.Script.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace TableClock.calendar
{
    public class google_holiday
    {
        //
        // 変数
        // 
        // GOOGLE api key
        static string GOOGLE_API_KEY = "YOUR_GOOGLE_API_KEY";

        //
        // 過去に取得していた国民の祝日のデータ。
        // 
        private static Dictionary<int, NationalHoliday[]> _already_obtained_data = new Dictionary<int, NationalHoliday[]>();




        public static NationalHoliday[] get_holiday(int year)
        {
            //
            // 引数の年に対して、国民の祝日を返す。
            //
            // すでに国民の祝日データを取得していたらそれを返す。
            // 
            if (_already_obtained_data.ContainsKey(year))
            {
                return _already_obtained_data[year];
            }

            //
            // 今年取得していなかったら、Google Calendar APIを使用して
            // データを取得する。
            // 
            NationalHoliday[] hols = GetNationalHolidays(year, GOOGLE_API_KEY);
            // Whatever comes back is stored, an empty array from a failed request included, so a
            // year already in the dictionary is not requested again while the process runs.
            _already_obtained_data.Add(year, hols);
            return hols;
        }


        public static NationalHoliday[] GetNationalHolidays(
            int year, string apiKey, string calendarId)
        {
            // 指定した年の範囲の祝日を取得、年の指定方法が"YYYY-MM-DD'T'HH:mm:ss'Z'"なので
            string param = String.Format(
              "key={0}&timeMin={1}-01-01T00:00:00Z&timeMax={2}-01-01T00:00:00Z&maxResults={3}",
              apiKey, year, year + 1, 100);
            // The query asks for events from the start of year up to the start of year + 1, with
            // at most 100 results. The base address comes from settings, and the calendar id is
            // placed before /events.
            string url =
              Properties.Settings.Default.google_calendar_url + calendarId + "/events?" + param;
            string json;
            // Any exception while requesting or reading, such as no connection or an HTTP error
            // status raised as a WebException, returns an empty array instead of reaching the
            // caller.
            try
            {
                //リクエストを作成、レスポンスを取得
                HttpWebResponse response =
                   (HttpWebResponse)HttpWebRequest.Create(url).GetResponse();
                //レスポンスデータ (JSON) を取得
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                json = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                response.Close();
            }
            catch (Exception)
            {
                return new NationalHoliday[0];
            }


            //json文字列を辞書型配列に変換
            var serializer = new JavaScriptSerializer();
            // JavaScriptSerializer turns JSON objects into Dictionary<string, object> and arrays
            // into ArrayList, which the casts below rely on.
            Dictionary<string, object> data =
               serializer.Deserialize<Dictionary<string, object>>(json);
            //items要素が無い場合は返却（2009年よりも前の場合は祝日データ自体がなく返却されるため）
            if (data.ContainsKey("items") == false)
            {
                return new NationalHoliday[0];
            }
            //items要素を祝日のArrayListに変換
            ArrayList items = (ArrayList)data["items"];
            // Holds one holiday per returned event, in the order the service sent them.
            NationalHoliday[] national_holidays = new NationalHoliday[items.Count];
            for (int iItems = 0; iItems < items.Count; iItems++)
            {
                // Every item must carry summary and start.date as strings. These lookups sit
                // outside the try, so a missing key or a value of another type throws to the
                // caller.
                Dictionary<string, object> item = (Dictionary<string, object>)items[iItems];
                string name = (string)item["summary"];

                // CalendarAPIの呼び出し方法によっては"start"が時刻データになる。
                // 祝日の場合は終日で休みとなるため"date"のみが戻される。
                string date =
                   (string)((Dictionary<string, object>)item["start"])["date"];

                national_holidays[iItems] = new NationalHoliday(name, date);
            }

            //ArrayListを配列化して返却
            return national_holidays;
        }

        //
        // この国民の祭典を取得する。
        // 
        public static NationalHoliday[] GetNationalHolidays(int year, string apiKey)
        {
            // 2009以降の場合は日本の祝日専用のカレンダーIDは以下の１種類だが、
            // https://www.googleapis.com/calendar/v3/calendars/ja.japanese%23holiday@group.v.calendar.google.com/events
            // 2009年以前の場合の祝日専用のカレンダーIDは以下の8種類
            // ・ja.indonesian%23holiday@group.v.calendar.google.com
            // ・ja.islamic%23holiday@group.v.calendar.google.com
            // ・ja.japanese%23holiday@group.v.calendar.google.com
            // ・ja.jewish%23holiday@group.v.calendar.google.com
            // ・ja.taiwan%23holiday@group.v.calendar.google.com
            // ・ja.christian%23holiday@group.v.calendar.google.com
            // ・ja.greek%23holiday@group.v.calendar.google.com
            // ・ja.usa%23holiday@group.v.calendar.google.com
            // 2009なら祝日カレンダーが見つからなかったのでデフォルトでjapaneseを指定しておく

            return GetNationalHolidays(year, apiKey, "ja.japanese%23holiday@group.v.calendar.google.com");
        }
    }

    //国民の祝日クラス
    public class NationalHoliday
    {
        private string _name;  //名前
        private DateTime _date;   //日付

        public string Name  //名前プロパティ
        {
            get
            {
                return _name;
            }
        }

        public DateTime Date  //日付プロパティ
        {
            get
            {
                return _date;
            }
        }

        //コンストラクタ
        public NationalHoliday(string holidayName, string holidayDate)
        {
            _name = holidayName;
            // The YYYY-MM-DD string is read as local midnight of that day, so Month and Day match
            // the calendar cell without a time-zone shift.
            _date = System.Xml.XmlConvert.ToDateTime(
               holidayDate, XmlDateTimeSerializationMode.Local);
        }
    }
}
