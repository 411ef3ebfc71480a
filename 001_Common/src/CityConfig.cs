/*
 * Parses a JSON array of provinces into nested Province and City objects, kept in file order. Each
 * province has a name and a "city" array, and each city has a name and an "area" string list.
 */
using SimpleJSON;
using System.Collections.Generic;
using UnityEngine;

public class CityConfig {
    //省
	public class Province {
		public string name;
        //市
		public List<City> citys = new List<City>();
	}
    //市
	public class City {
		public string name;
        //区
		public List<string> county = new List<string>();
	}

	private List<Province> province = new List<Province>();
	
	public CityConfig(string json) {
		JSONNode node = JSON.Parse(json);
		for(int i = 0; i < node.Count; i++) {
			var item = node[i];
			Province pro = new Province();
			pro.name = item["name"];
            for (int j = 0; j < item["city"].Count; j++)
            {
                var city = item["city"][j];
                City c = new City();
                c.name = city["name"];
                for (int q = 0; q < city["area"].Count;q++) {
                    c.county.Add(city["area"][q]);
                }
                pro.citys.Add(c);
            }
            
			province.Add(pro);
		}
	}

	/// <summary>
	/// Returns the internal list itself, so changes made by one caller are seen by every later
	/// caller.
	/// </summary>
	public List<Province> GetProvince() {
		return province;
	}
}
