<%@ Page Language="C#" Inherits="pages_contact_us" %>
<html><head><title>Contact us</title></head><body><h1>Contact us</h1></body></html>
