/*
 * Empty class with only a parameterless constructor; it holds no data.
 */
using UnityEngine; 

public class MyMaterialWarehouse {



	public MyMaterialWarehouse(){

	}


}
