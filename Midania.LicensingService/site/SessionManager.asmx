<%@ WebService Class="Midania.LicensingService.SessionManager" %>
