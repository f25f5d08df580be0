namespace NorreLio.Obberen.Common.Database.My.Resources {
    /// <summary>
    ///   Strongly-typed access to the Upgrade2022 SQL scripts (the database's own; resource not in the repository).
    /// </summary>
    internal class Upgrade2022 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NorreLio.Obberen.Common.Database.Upgrade2022", typeof(Upgrade2022).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Database1374 {
            get { return ResourceManager.GetString("Database1374"); }
        }
        
        internal static string Database1375 {
            get { return ResourceManager.GetString("Database1375"); }
        }
        
        internal static string Database1376 {
            get { return ResourceManager.GetString("Database1376"); }
        }
        
        internal static string Database1377 {
            get { return ResourceManager.GetString("Database1377"); }
        }
        
        internal static string Database1378 {
            get { return ResourceManager.GetString("Database1378"); }
        }
        
        internal static string Database1379 {
            get { return ResourceManager.GetString("Database1379"); }
        }
        
        internal static string Database1380 {
            get { return ResourceManager.GetString("Database1380"); }
        }
        
        internal static string Database1381 {
            get { return ResourceManager.GetString("Database1381"); }
        }
        
        internal static string Database1382 {
            get { return ResourceManager.GetString("Database1382"); }
        }
        
        internal static string Database1383 {
            get { return ResourceManager.GetString("Database1383"); }
        }
        
        internal static string Database1384 {
            get { return ResourceManager.GetString("Database1384"); }
        }
        
        internal static string Database1385 {
            get { return ResourceManager.GetString("Database1385"); }
        }
        
        internal static string Database1386 {
            get { return ResourceManager.GetString("Database1386"); }
        }
        
        internal static string Database1387 {
            get { return ResourceManager.GetString("Database1387"); }
        }
        
        internal static string Database1388 {
            get { return ResourceManager.GetString("Database1388"); }
        }
        
        internal static string Database1389 {
            get { return ResourceManager.GetString("Database1389"); }
        }
        
        internal static string Database1390 {
            get { return ResourceManager.GetString("Database1390"); }
        }
        
        internal static string Database1391 {
            get { return ResourceManager.GetString("Database1391"); }
        }
        
        internal static string Database1392 {
            get { return ResourceManager.GetString("Database1392"); }
        }
        
        internal static string Database1393 {
            get { return ResourceManager.GetString("Database1393"); }
        }
        
        internal static string Database1394 {
            get { return ResourceManager.GetString("Database1394"); }
        }
        
        internal static string Database1395 {
            get { return ResourceManager.GetString("Database1395"); }
        }
        
        internal static string Database1396 {
            get { return ResourceManager.GetString("Database1396"); }
        }
        
        internal static string Database1397 {
            get { return ResourceManager.GetString("Database1397"); }
        }
        
        internal static string Database1398 {
            get { return ResourceManager.GetString("Database1398"); }
        }
        
        internal static string Database1399 {
            get { return ResourceManager.GetString("Database1399"); }
        }
        
        internal static string Database1400 {
            get { return ResourceManager.GetString("Database1400"); }
        }
        
        internal static string Database1401 {
            get { return ResourceManager.GetString("Database1401"); }
        }
        
        internal static string Database1402 {
            get { return ResourceManager.GetString("Database1402"); }
        }
        
        internal static string Database1403 {
            get { return ResourceManager.GetString("Database1403"); }
        }
        
        internal static string Database1404 {
            get { return ResourceManager.GetString("Database1404"); }
        }
        
        internal static string Database1405 {
            get { return ResourceManager.GetString("Database1405"); }
        }
        
        internal static string Database1406 {
            get { return ResourceManager.GetString("Database1406"); }
        }
        
        internal static string Database1407 {
            get { return ResourceManager.GetString("Database1407"); }
        }
        
        internal static string Database1408 {
            get { return ResourceManager.GetString("Database1408"); }
        }
        
        internal static string Database1409 {
            get { return ResourceManager.GetString("Database1409"); }
        }
        
        internal static string Database1410 {
            get { return ResourceManager.GetString("Database1410"); }
        }
        
        internal static string Database1411 {
            get { return ResourceManager.GetString("Database1411"); }
        }
        
        internal static string Database1412 {
            get { return ResourceManager.GetString("Database1412"); }
        }
        
        internal static string Database1413 {
            get { return ResourceManager.GetString("Database1413"); }
        }
        
        internal static string Database1414 {
            get { return ResourceManager.GetString("Database1414"); }
        }
        
        internal static string Database1415 {
            get { return ResourceManager.GetString("Database1415"); }
        }
        
        internal static string Database1416 {
            get { return ResourceManager.GetString("Database1416"); }
        }
        
        internal static string Database1417 {
            get { return ResourceManager.GetString("Database1417"); }
        }
        
        internal static string Database1418 {
            get { return ResourceManager.GetString("Database1418"); }
        }
        
        internal static string Database1419 {
            get { return ResourceManager.GetString("Database1419"); }
        }
        
        internal static string Database1420 {
            get { return ResourceManager.GetString("Database1420"); }
        }
        
        internal static string Database1421 {
            get { return ResourceManager.GetString("Database1421"); }
        }
        
        internal static string Database1422 {
            get { return ResourceManager.GetString("Database1422"); }
        }
        
        internal static string Database1423 {
            get { return ResourceManager.GetString("Database1423"); }
        }
        
        internal static string Database1424 {
            get { return ResourceManager.GetString("Database1424"); }
        }
        
        internal static string Database1425 {
            get { return ResourceManager.GetString("Database1425"); }
        }
        
        internal static string Database1426 {
            get { return ResourceManager.GetString("Database1426"); }
        }
        
        internal static string Database1427 {
            get { return ResourceManager.GetString("Database1427"); }
        }
        
        internal static string Database1428 {
            get { return ResourceManager.GetString("Database1428"); }
        }
        
        internal static string Database1429 {
            get { return ResourceManager.GetString("Database1429"); }
        }
        
        internal static string Database1430 {
            get { return ResourceManager.GetString("Database1430"); }
        }
        
        internal static string Database1431 {
            get { return ResourceManager.GetString("Database1431"); }
        }
        
        internal static string Database1432 {
            get { return ResourceManager.GetString("Database1432"); }
        }
        
        internal static string Database1433 {
            get { return ResourceManager.GetString("Database1433"); }
        }
        
        internal static string Database1434 {
            get { return ResourceManager.GetString("Database1434"); }
        }
        
        internal static string Database1435 {
            get { return ResourceManager.GetString("Database1435"); }
        }
        
        internal static string Database1436 {
            get { return ResourceManager.GetString("Database1436"); }
        }
    }
}
