global using CTelreTixApp = CSersimApp;
