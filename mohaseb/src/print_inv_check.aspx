<%@ Page Language="C#" Inherits="pages_print_inv_check" %>
<html><head><title>Print inventory check</title></head><body><h1>Print inventory check</h1></body></html>
